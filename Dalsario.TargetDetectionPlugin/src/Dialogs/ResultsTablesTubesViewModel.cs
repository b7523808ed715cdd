/*
 * Presents the tube results of a target detection analysis as a table model for a view. The
 * controller assigned through TargetDetectionAnalysisController supplies the experiment and the
 * collection of per-tube results. The view model attaches handlers to that collection and to each
 * tube, and raises TubeResults notifications when they change. Every read of TubeResults rebuilds
 * TargetDetectionTubeResults, a flat list with one container per assay rule result, per assigned
 * assay, or per plain tube, framed by UpdateTubesResultsContainer notifications. While activated
 * it listens on the event aggregator for the start and finish of bulk selection, detaching
 * per-tube handlers during the batch, and for data changes that recreate the view's table.
 */
namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Dalsario.AnalysisLibrary.Events.Analysis;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.ContainerObject;
    using Dalsario.TargetDetectionPlugin.Controller;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.Events;
    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Resources;

    using Dalsario.TargetDetectionPlugin.Common.Extensions;

    public class ResultsTablesTubesViewModel : ViewModelBase, IResultsTablesTubesViewModel
    {
        #region Private Fields

        private readonly IEventAggregator _eventAggregator;
        private readonly IConstantsService _constantsService;
        private readonly ITubesDynamicColumnsBuilder _tubesDynamicColumnsBuilder;
        /// <summary>
        /// Source of the analysis, the experiment and the melt flag; replacing it moves the
        /// collection and tube handlers from the old value to the new one.
        /// </summary>
        private ITargetDetectionAnalysisController _targetDetectionAnalysisController;
        private Experiment _experiment;
        private TargetDetectionAnalysis _analysis;
        /// <summary>
        /// Flattened rows rebuilt by UpdateTubeResultContainer; the instance created in the
        /// constructor is cleared and refilled, never replaced.
        /// </summary>
        private ObservableCollection<TubeResultsContainer> _targetDetectionTubeResults;
        /// <summary>
        /// Set only when a non-null controller is assigned, and no change notification is raised
        /// for it.
        /// </summary>
        private bool _hasMeltResults;

        #endregion

        #region Constructor

        public ResultsTablesTubesViewModel(IEventAggregator eventAggregator, IUnityContainer container, IConstantsService constantsService, ITubesDynamicColumnsBuilder tubesDynamicColumnsBuilder)
            : base(container)
        {
            CreateLocalCommands();

            DisplayName = "Results Table Tubes";
            this._eventAggregator = eventAggregator;
            this._constantsService = constantsService;
            this._tubesDynamicColumnsBuilder = tubesDynamicColumnsBuilder;
            // Gives the column builder a back reference to this view model, so the builder and
            // this object refer to each other.
            this._tubesDynamicColumnsBuilder.ResultsTableTubeViewModelBase = this;

            // Created once here so bindings and the rebuild loop always see a non-null collection.
            TargetDetectionTubeResults = new ObservableCollection<TubeResultsContainer>();

        }

        #endregion

        #region Overridden Presentation Life cycle methods

        protected override void OnActivate()
        {
            base.OnActivate();

            // The handlers are attached only while the view model is active; OnDeactivate removes
            // the same three before calling the base, so events published while inactive reach
            // none of them.
            _eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Subscribe(OnSelectedTubeUpdateStarted);
            _eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Subscribe(OnSelectedTubeUpdateFinished);
            _eventAggregator.GetEvent<TargetDetectionDataInResultsChanged>().Subscribe(OnTargetDetectionDataInResultsChanged);

        }

        protected override void OnDeactivate()
        {
            _eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Unsubscribe(OnSelectedTubeUpdateStarted);
            _eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Unsubscribe(OnSelectedTubeUpdateFinished);
            _eventAggregator.GetEvent<TargetDetectionDataInResultsChanged>().Unsubscribe(OnTargetDetectionDataInResultsChanged);
            base.OnDeactivate();

        }

        #endregion

        #region Life cycle methods

        /// <summary>
        /// Updates Target Detection Tube Results to include additional rules per tube.
        /// </summary>
        /// <param name="obj"></param>
        private void OnTargetDetectionDataInResultsChanged(AnalysisControllerArgs obj)
        {
            // The table is recreated only when the attached view supports it, but the containers
            // are rebuilt in any case so the new rules per tube appear.
            if (this.View is ITargetDetectionResultsTablesTubesView)
            {
                (View as ITargetDetectionResultsTablesTubesView).CreateTable();
            }

            UpdateTubeResultContainer();

        }

        #endregion

        #region Public fields and properties

        public bool IsSampleGroupColumnVisible
        {
            get
            {
                if (_experiment == null || _experiment.Runs == null || _experiment.Runs.Count == 0)
                {
                    return false;
                }

                // Only the first run is checked: the column shows when any of its tubes holds a
                // sample that is not a quantification standard and has at least one biological
                // group.
                return _experiment.Runs[0].Tubes.Any(t => t.Sample.SampleType != SampleType.QuantificationStandard && t.Sample.BiologicalGroups != null && t.Sample.BiologicalGroups.Count > 0);
            }
        }

        /// <summary>
        /// Gets the experiment.
        /// </summary>
        public Experiment Experiment
        {
            get
            {
                return _experiment;
            }

            private set
            {
                // The reference comparison keeps PropertyChanged from firing when the same
                // experiment is assigned again.
                if (_experiment != value)
                {
                    _experiment = value;
                    OnPropertyChanged("Experiment");
                }
            }
        }

        /// <summary>
        /// Gets the empty sign.
        /// </summary>
        public string EmptySign
        {
            get
            {
                return _constantsService.EmptySymbol;
            }
        }

        /// <summary>
        /// Gets the dynamic column builder.
        /// </summary>
        public ITubesDynamicColumnsBuilder DynamicColumnBuilder
        {
            get
            {
                return _tubesDynamicColumnsBuilder;
            }
        }

        /// <summary>
        /// Gets or sets the target detection analysis controller.
        /// </summary>
        public ITargetDetectionAnalysisController TargetDetectionAnalysisController
        {
            get
            {
                return _targetDetectionAnalysisController;
            }

            set
            {
                if (_targetDetectionAnalysisController != value)
                {
                    // Detaching happens before the field changes because UnSubscribeForTubeChanges
                    // walks TubeResults, which reads the controller currently stored; after the
                    // assignment it would walk the new collection instead.
                    if (_targetDetectionAnalysisController != null
                        && _targetDetectionAnalysisController.TargetDetectionAnalysis != null
                        && _targetDetectionAnalysisController.TargetDetectionAnalysis.AnalysisTubeResults != null)
                    {
                        _targetDetectionAnalysisController.TargetDetectionAnalysis.AnalysisTubeResults.CollectionChanged -=
                            TubeResultsCollectionChanged;
                        UnSubscribeForTubeChanges();
                    }

                    _targetDetectionAnalysisController = value;

                    if (_targetDetectionAnalysisController != null
                        && _targetDetectionAnalysisController.TargetDetectionAnalysis != null
                        && _targetDetectionAnalysisController.TargetDetectionAnalysis.AnalysisTubeResults != null)
                    {
                        _targetDetectionAnalysisController.TargetDetectionAnalysis.AnalysisTubeResults.CollectionChanged +=
                            TubeResultsCollectionChanged;
                        SubscribeForTubeChanges();
                    }
                    // Experiment and HasMeltResults refresh only for a non-null controller, so
                    // assigning null leaves the previous experiment in place.
                    if (_targetDetectionAnalysisController != null)
                    {
                        Experiment = _targetDetectionAnalysisController.Experiment;
                        HasMeltResults = _targetDetectionAnalysisController.AreMeltPhasesPresent();
                    }

                }
                OnPropertyChanged("QuantificationAnalysisController");
            }
        }

        public TargetDetectionAnalysis TargetDetectionAnalysis
        {
            get { return _analysis; }
            // Plain storage set by callers; the rebuild and the tube handlers read the analysis
            // through the controller instead.
            set { _analysis = value; }
        }

        /// <summary>
        /// Gets the number of amplification plateaus.
        /// </summary>
        public int NumberOfAcquisitions
        {
            get
            {
                // The count comes from the first tube alone, so every tube is taken to carry the
                // same number of quantification results; with no tubes the result is 0. Each
                // TubeResults read here also rebuilds the containers.
                if (TubeResults.Count != 0)
                {
                    return TubeResults[0].QuantificationResults.Count;
                }

                return 0;
            }
        }


        /// <summary>
        /// Gets the number of melt plateaus.
        /// </summary>
        public int NumberOfMeltAcquisitions
        {
            get
            {
                // As for NumberOfAcquisitions, only the first tube's melt results are counted, and
                // no tubes gives 0.
                if (TubeResults.Count != 0)
                {
                    return TubeResults[0].MeltResults.Count;
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the tube results.
        /// </summary>
        public ObservableCollection<TubeResults> TubeResults
        {
            get
            {
                // Rebuilding on every read keeps TargetDetectionTubeResults in step with the
                // analysis whenever a binding or another member fetches this property, at the
                // price of disposing and recreating all containers each time.
                UpdateTubeResultContainer();

                if (TargetDetectionAnalysisController != null && TargetDetectionAnalysisController.TargetDetectionAnalysis != null)
                {
                    return TargetDetectionAnalysisController.TargetDetectionAnalysis.AnalysisTubeResults;
                }
                // Without a controller or analysis a new empty collection is returned on each
                // read, so items added to it are not kept.
                return new ObservableCollection<TubeResults>();
            }
        }

        /// <summary>
        /// Gets target detection tube results. Unlike the TubeResults propery this will return a summed table view
        /// of all target detection and other trafics information in those tubes.
        /// </summary>
        public ObservableCollection<TubeResultsContainer> TargetDetectionTubeResults
        {
            get { return _targetDetectionTubeResults; }
            private set { _targetDetectionTubeResults = value; }
        }

        /// <summary>
        /// Gets or sets the value of the AllTubesSelected property.
        /// </summary>
        public bool? AllTubesSelected
        {
            get
            {
                if (TubeResults == null || TubeResults.Count == 0)
                {
                    return false;
                }

                // Tri-state result: with 5 tubes, 5 selected gives true, 0 gives false and 3 gives
                // null, the indeterminate state of a header check box.
                int countSelectedTubes = TubeResults.Where(tubeResult => tubeResult.Tube.IsSelected).ToList().Count;
                if (countSelectedTubes < TubeResults.Count)
                {
                    return (countSelectedTubes == 0) ? (bool?)false : null;
                }

                return true;
            }

            set
            {
                // The start and finish events frame the batch; while active, this view model
                // handles them itself by detaching the per-tube handlers and then reattaching them
                // with one TubeResults notification.
                _eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);

                // A null value changes no tube, but the events and the notification are still
                // raised.
                if (value != null)
                {
                    foreach (TubeResults analysisTubeResult in TubeResults)
                    {
                        analysisTubeResult.Tube.IsSelected = (bool)value;
                    }
                }

                _eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);

                OnPropertyChanged("AllTubesSelected");
            }
        }

        public bool HasMeltResults
        {
            get
            {
                return _hasMeltResults;
            }
            private set
            {
                _hasMeltResults = value;
            }

        }

        /// <summary>
        /// Gets the value of the IsUpstreamStatusColumnVisible property.
        /// </summary>
        public bool IsUpstreamStatusColumnVisible
        {
            get
            {
                if (_experiment == null || _experiment.Runs == null || _experiment.Runs.Count == 0)
                {
                    return false;
                }

                if (_experiment.Runs[0].Tubes != null)
                {
                    // Only the first run's tubes count: any status other than None shows the
                    // column, and a null tube list hides it.
                    return _experiment.Runs[0].Tubes.Count(t => t.UpstreamStatus != UpstreamStatus.None) > 0;
                }

                return false;

            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Event raised when we need to update the tube properties like the fluorophore and target
        /// as well as result container.
        /// </summary>
        public event EventHandler<bool> UpdateTubesResultsContainer;

        protected virtual void NotifyUpdateTubesResultsContainer(bool completed = false)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot lead to a null invocation.
            EventHandler<bool> eventHandler = UpdateTubesResultsContainer;
            if (eventHandler != null)
            {
                eventHandler(this, completed);
            }
        }
        #endregion

        /// <summary>
        /// Method that updates the tube results container to add additional rules and track 
        /// any amplification or melt curves.
        /// </summary>
        private void UpdateTubeResultContainer()
        {
            try
            {
                // Handlers get false before the rebuild and true after it; the finally block sends
                // true even when the rebuild throws.
                NotifyUpdateTubesResultsContainer();

                if (TargetDetectionAnalysisController != null && TargetDetectionAnalysisController.TargetDetectionAnalysis != null)
                {
                    // Old containers are disposed before Clear so none is dropped without
                    // disposal. With no controller or analysis the list is left as it was.
                    foreach (var container in TargetDetectionTubeResults)
                    {
                        container.Dispose();
                    }

                    TargetDetectionTubeResults.Clear();

                    TargetDetectionAnalysis analysis = this.TargetDetectionAnalysisController.TargetDetectionAnalysis;

                    // Add the analysis tube results to each object.
                    foreach (var analysisTubeResult in analysis.AnalysisTubeResults)
                    {
                        // Rule results are matched to a tube by position only.
                        var assayRuleResults = analysis.AssayRuleResults.Where(x => x.TubePosition == analysisTubeResult.Tube.Position).ToList();

                        // If we have assay rule results then we need to create these as well
                        if (assayRuleResults.Any())
                        {
                            // For example, a tube at position 3 with two matching rule results
                            // gives two containers, one for each rule result.
                            foreach (var ruleResult in assayRuleResults)
                            {
                                TargetDetectionTubeResults.Add(new TubeResultsContainer(analysisTubeResult, ruleResult));
                            }
                        }
                        else
                        {
                            // Without rule results, only the first assay assignment for the
                            // position is used; an assignment listing three assays gives three
                            // containers, and one with an empty assay list gives none.
                            var assigmentsForTube = analysis.TargetDetectionSettings.AssayAssignments.FirstOrDefault(
                                    x => x.TubePosition == analysisTubeResult.Tube.Position);

                            if (assigmentsForTube != null)
                            {
                                // Create as many containers as we have assays
                                foreach (Assay ass in assigmentsForTube.AssociatedAssays)
                                {
                                    TargetDetectionTubeResults.Add(new TubeResultsContainer(analysisTubeResult, ass));
                                }
                            }
                            else
                            {
                                // A tube with neither rule results nor an assignment still gets a
                                // single plain container, so it keeps a row.
                                TargetDetectionTubeResults.Add(new TubeResultsContainer(analysisTubeResult));
                            }
                        }
                    }

                    // Sort the list by position.
                    TargetDetectionTubeResults.Sort(x => x.Tube.Position);
                }
            }
            finally
            {
                NotifyUpdateTubesResultsContainer(true);
            }
        }

        /// <summary>
        /// Updated the tube result data when it changes.
        /// </summary>
        /// <param name="sender">Method sender</param>
        /// <param name="e">The arguments</param>
        private void TubeResultsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove change tube subscriptions; Replace, Move and Reset leave
            // handlers as they are but still raise the TubeResults notification below.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object t in e.NewItems)
                {
                    // Items that are not TubeResults are skipped.
                    var analysisTubeResult = t as TubeResults;

                    if (analysisTubeResult != null)
                    {
                        analysisTubeResult.Tube.PropertyChanged += OnTubeResultsPropertyChanged;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (object t in e.OldItems)
                {
                    var analysisTubeResult = t as TubeResults;

                    if (analysisTubeResult != null)
                    {
                        analysisTubeResult.Tube.PropertyChanged -= OnTubeResultsPropertyChanged;
                    }
                }
            }

            OnPropertyChanged("TubeResults");
        }

        private void OnTubeResultsPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Selection changes are filtered out so toggling a tube does not raise TubeResults,
            // whose getter would rebuild every container; any other tube property change does
            // raise it.
            if (propertyChangedEventArgs.PropertyName != "IsSelected")
            {
                OnPropertyChanged("TubeResults");
            }
        }

        /// <summary>
        /// This property disables subscriber.
        /// </summary>
        /// <param name="emptyEventArgument"></param>
        private void OnSelectedTubeUpdateStarted(EmptyEventArgument emptyEventArgument)
        {
            // Detaching for the batch keeps the per-tube handler from running once for each
            // changed tube.
            UnSubscribeForTubeChanges();
        }

        /// <summary>
        /// This property enables subscriber.
        /// </summary>
        /// <param name="emptyEventArgument"></param>
        private void OnSelectedTubeUpdateFinished(EmptyEventArgument emptyEventArgument)
        {
            // Reattaching comes before the single TubeResults notification that stands in for the
            // per-tube ones skipped during the batch.
            SubscribeForTubeChanges();
            OnPropertyChanged("TubeResults");
        }

        /// <summary>
        /// This property enables subscriber.
        /// </summary>
        private void SubscribeForTubeChanges()
        {
            // Reading TubeResults here also rebuilds the containers. Calls must alternate with
            // UnSubscribeForTubeChanges, since attaching to a tube that is already handled adds
            // the handler a second time.
            foreach (var tubeResult in TubeResults)
            {
                tubeResult.Tube.PropertyChanged += OnTubeResultsPropertyChanged;
            }
        }

        /// <summary>
        /// This property disables subscriber.
        /// </summary>
        private void UnSubscribeForTubeChanges()
        {
            // Removing a handler that is not attached has no effect, so this can run on tubes that
            // were never subscribed.
            foreach (var tubeResult in TubeResults)
            {
                tubeResult.Tube.PropertyChanged -= OnTubeResultsPropertyChanged;
            }
        }
        #region Command handling

        private void CreateLocalCommands()
        {
        }
        #endregion
    }
}
