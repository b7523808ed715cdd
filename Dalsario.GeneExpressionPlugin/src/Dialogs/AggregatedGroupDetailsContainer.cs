using System;
using System.Globalization;
using System.Linq.Expressions;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Container for details of AggregatedGroupDetails to be displayed in DataGrid.
    /// </summary>
    public class AggregatedGroupDetailsContainer : ObjectModelBase, IDisposable
    {
        #region Members

        /// <summary>
        /// Event aggregator
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Aggregated results controller
        /// </summary>
        private readonly IAggregatedResultsController _controller;

        /// <summary>
        /// IConstantsService reference
        /// </summary>
        private readonly IConstantsService _constantsService;

        private AggregatedGroupResults m_AggregatedGroupResults;
        private AggregatedGeneExpressionGroupDetails m_AggregatedGroupDetails;

        #endregion //Members 

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the AggregatedGroupDetailsContainer class.
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="eventAggregator">Event aggregator</param>
        /// <param name="controller">Aggregated results controller</param>
        /// <param name="aggregatedGroupResults">Aggregated result object associated with this container</param>
        /// <param name="aggregatedGroupDetails">Aggregated group detail object associated with this container</param>
        public AggregatedGroupDetailsContainer(IUnityContainer container, IEventAggregator eventAggregator, IAggregatedResultsController controller,
                    AggregatedGroupResults aggregatedGroupResults, AggregatedGeneExpressionGroupDetails aggregatedGroupDetails)
        {
            // Only the constants service is taken from the container. The container itself is not
            // kept.
            _constantsService = container.Resolve<IConstantsService>();
            _eventAggregator = eventAggregator;
            _controller = controller;
            AssociatedAggregatedGroupResults = aggregatedGroupResults;
            AssociatedGroupDetails = aggregatedGroupDetails;

            // A weak subscription (keepSubscriberReferenceAlive false) on the publisher thread.
            // The filter passes only events from this row's own controller, so rows built for
            // other controllers ignore each other's changes.
            _eventAggregator.GetEvent<AggregatedDataChangedEvent>().Subscribe(OnAggregatedDataChanged, ThreadOption.PublisherThread, false, args => args.AggregatedResultsControllerId == _controller.UniqueId);
        }

        #endregion //Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the associated AggregatedGroupResults.
        /// This property is immutable to outside world.
        /// </summary>
        /// <value>
        /// The associated AggregatedGroupResults.
        /// </value>
        public AggregatedGroupResults AssociatedAggregatedGroupResults
        {
            get { return m_AggregatedGroupResults; }

            // Private so the row stays bound to the same results object for its whole life. Event
            // filtering in OnAggregatedDataChanged relies on this identity.
            private set { m_AggregatedGroupResults = value; }
        }

        /// <summary>
        /// Gets or sets the associated AggregatedGeneExpressionGroupDetails.
        /// This property is immutable to outside world.
        /// </summary>
        /// <value>
        /// The associated AggregatedGeneExpressionGroupDetails.
        /// </value>
        public AggregatedGeneExpressionGroupDetails AssociatedGroupDetails
        {
            get { return m_AggregatedGroupDetails; }

            // Private for the same reason. OnAggregatedDataChanged matches changes against this
            // exact instance, so replacing it would silently stop updates for the row.
            private set { m_AggregatedGroupDetails = value; }
        }

        /// <summary>
        /// Indicates if the associated 'AggregatedGroupDetailsContainer' is selected or not
        /// </summary>
        public bool? IsSelected
        {
            // Nullable so the grid can show an indeterminate state when the details report null.
            get { return AssociatedGroupDetails.IsSelected; }

            // Nothing is stored or raised here. The controller owns the selection state, and the
            // bound value refreshes only through OnAggregatedDataChanged.
            set { _controller.SetSelectionState(AssociatedGroupDetails, value); }
        }

        /// <summary>
        /// SampleGroup name of the AssociatedAggregatedGroupResults
        /// </summary>
        public string SampleGroupName
        {
            // This assumes the results object and its Group are set; the row has no fallback name.
            get { return AssociatedAggregatedGroupResults.Group.Name; }
        }

        /// <summary>
        /// Target name of the AssociatedAggregatedGroupDetails
        /// </summary>
        public string Target
        {
            // This assumes the details always carry a target.
            get { return AssociatedGroupDetails.AssociatedTarget.Name; }
        }

        /// <summary>
        /// Associated acquisition object of AssociatedAggregatedGroupDetails
        /// </summary>
        public Acquisition Acquisition
        {
            get { return AssociatedGroupDetails.AssociatedAcquisition; }
        }

        /// <summary>
        /// Mean of Cq's of associated group details object.
        /// If it doesn't have the value, the empty symbol is returned.
        /// </summary>
        public string CqMean
        {
            get
            {
                // A missing value is shown as the service's empty symbol rather than as zero, so
                // absent data stays distinct from a real 0.
                if (AssociatedGroupDetails.CqMean.HasValue)
                {
                    return GetFormattedStringFromDouble(AssociatedGroupDetails.CqMean.Value);
                }

                return _constantsService.EmptySymbol;

            }
        }

        /// <summary>
        /// Standard deviation of Cq's of associated group details object.
        /// If it doesn't have the value, the empty symbol is returned.
        /// </summary>
        public string CqSD
        {
            get
            {
                if (AssociatedGroupDetails.CqSd.HasValue)
                {
                    return GetFormattedStringFromDouble(AssociatedGroupDetails.CqSd.Value);
                }

                return _constantsService.EmptySymbol;

            }
        }

        /// <summary>
        /// Mean of results of associated group details object.
        /// If it doesn't have the value, the empty symbol is returned.
        /// </summary>
        public string RQMean
        {
            get
            {
                if (AssociatedGroupDetails.RqMean.HasValue)
                {
                    return GetFormattedStringFromDouble(AssociatedGroupDetails.RqMean.Value);
                }

                return _constantsService.EmptySymbol;

            }
        }

        /// <summary>
        /// Standard deviation of results of associated group details object.
        /// If it doesn't have the value, the empty symbol is returned.
        /// </summary>
        public string RQSD
        {
            get
            {
                if (AssociatedGroupDetails.RqSd.HasValue)
                {
                    return GetFormattedStringFromDouble(AssociatedGroupDetails.RqSd.Value);
                }

                return _constantsService.EmptySymbol;

            }
        }

        #endregion //Properties

        #region HelperMethods

        /// <summary>
        /// Returns the localized string in the format specified in IConstantsService. 
        /// </summary>
        /// <param name="d">double object</param>
        /// <returns>Localized formatted string</returns>
        private string GetFormattedStringFromDouble(double d)
        {
            // Formatting uses the user's current culture, so the decimal separator follows their
            // locale. For example, with a pattern of "0.00", 23.456 reads "23.46" under en-US and
            // "23,46" under de-DE. The Cq pattern is also applied to the RQ values.
            return d.ToString(_constantsService.CqFormatPattern, CultureInfo.CurrentCulture);
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Called when aggregated data changed event is recived
        /// </summary>
        /// <param name="args">AggregatedDataChangedEventArgs object</param>
        private void OnAggregatedDataChanged(AggregatedDataChangedEventArgs args)
        {
            // If one event lists the same details more than once, the notifications below are
            // raised once per matching entry.
            foreach (ChangedObject change in args.DataChangedObjects)
            {
                // This compares references via the object cast, so only this exact details
                // instance counts. Only Updated operations refresh the row; other operations are
                // ignored.
                if (change.Entity == (object)AssociatedGroupDetails && change.Operation == DataChangedOperation.Updated)
                {
                    // IsSelected is raised here because its setter raises nothing itself. A
                    // selection change made through the controller reaches the grid only when the
                    // controller publishes the matching update event.
                    OnPropertyChanged(PropertyHelper.GetPropertyName<AggregatedGroupDetailsContainer>(instance => instance.IsSelected));
                    OnPropertyChanged(PropertyHelper.GetPropertyName<AggregatedGroupDetailsContainer>(instance => instance.CqMean));
                    OnPropertyChanged(PropertyHelper.GetPropertyName<AggregatedGroupDetailsContainer>(instance => instance.CqSD));
                    OnPropertyChanged(PropertyHelper.GetPropertyName<AggregatedGroupDetailsContainer>(instance => instance.RQMean));
                    OnPropertyChanged(PropertyHelper.GetPropertyName<AggregatedGroupDetailsContainer>(instance => instance.RQSD));
                }
            }
        }

        #endregion //EventHandlers

        #region IDisposable Members

        /// <summary>
        /// Perform tasks associated with freeing, releasing, or resetting 
        /// unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Rows that are discarded should be disposed so they stop receiving data-changed
            // events. The subscription is weak, so without this a row still gets events until it
            // is collected.
            _eventAggregator.GetEvent<AggregatedDataChangedEvent>().Unsubscribe(OnAggregatedDataChanged);
            GC.SuppressFinalize(this);
        }

        #endregion //IDisposable Members
    }
}
