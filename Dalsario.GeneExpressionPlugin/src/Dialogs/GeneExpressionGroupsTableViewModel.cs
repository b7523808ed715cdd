using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Defines viewmodel for the gene expression groups table
    /// </summary>
    public partial class GeneExpressionGroupsTableViewModel : ViewModelBase, IGeneExpressionGroupsTableViewModel
    {
        #region Fields

        private readonly IEventAggregator _eventAggregator;
        private EventHandler _groupResultsContainerUpdated;

        private ObservableCollection<AggregatedGroupDetailsContainer> _groups;
        private ObservableCollection<GroupResultsContainer> _groupResultsContainer;

        private IGeneExpressionAnalysisController _geneExpressionAnalysisController;

        #endregion Fields

        #region Constructor

        public GeneExpressionGroupsTableViewModel(IUnityContainer container, IEventAggregator eventAggregator,
                                                  IGeneExpressionAnalysisController geneExpressionAnalysisController)
            : base(container)
        {
            // Store the AnalysisController specific to the current analysis associated to the view.
            GeneExpressionAnalysisController = geneExpressionAnalysisController;

            _eventAggregator = eventAggregator;

            DisplayName = Labels.ResultsTablesContainerView_GroupsHeader;

            // create observable collection of groups
            Groups = new ObservableCollection<AggregatedGroupDetailsContainer>();
            GroupResultsContainer = new ObservableCollection<GroupResultsContainer>();

        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // Subscribe to the AggregatedDataChanged event of the aggregated results controller of this analysis.
            _eventAggregator.GetEvent<AggregatedDataChangedEvent>().Subscribe(OnAggregatedDataChanged, ThreadOption.PublisherThread, false,
                                                                            (args) =>
                                                                            args.AggregatedResultsControllerId ==
                                                                            this.GeneExpressionAggregatedResultsController.UniqueId);
        }

        protected override void OnRelease()
        {
            // Unsubscribe from event.
            this._eventAggregator.GetEvent<AggregatedDataChangedEvent>().Unsubscribe(this.OnAggregatedDataChanged);
            foreach (var g in Groups)
            {
                g.Dispose();
            }
            Groups.Clear();
            // After this point Groups is null, so any later handler call or binding read that
            // iterates it would fail.
            Groups = null;

            // Results are cleared without raising change notifications, so this view model's own
            // handler is not re-entered during release.
            GeneExpressionAggregatedResultsController.ClearAllResultsWithoutNotification();

            GroupResultsContainer.Clear();

            base.OnRelease();
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Indicates if all the groups are selected.
        /// True if all the groups are selected, false if all the groups are not selected 
        /// and null if some of the groups are selected while others are not.
        /// </summary>
        public bool? AllGroupsSelected
        {
            // Reads come from the analysis but writes go through the aggregated results
            // controller. The controller's change notification then raises PropertyChanged via
            // UpdateGeneExpressionAnalysis, not this setter.
            get { return this.GeneExpressionAnalysis.AllGroupsSelected; }

            set
            {
                GeneExpressionAggregatedResultsController.SetAllGroupsSelected(value);
            }
        }

        /// <summary>
        /// Observable collection of aggregated group details containers
        /// </summary>
        public ObservableCollection<AggregatedGroupDetailsContainer> Groups
        {
            get { return _groups; }
            private set { _groups = value; }
        }

        /// <summary>
        /// Observable collection of group results containers
        /// </summary>
        public ObservableCollection<GroupResultsContainer> GroupResultsContainer
        {
            get { return _groupResultsContainer; }
            private set { _groupResultsContainer = value; }
        }

        /// <summary>
        /// Gene Expression Analysis Aggregated Results Controller associated to this analysis
        /// </summary>
        public IAggregatedResultsController GeneExpressionAggregatedResultsController
        {
            // This is resolved through the analysis controller on every access, so it always
            // reflects whatever controller the analysis controller currently holds.
            get { return this.GeneExpressionAnalysisController.GeneExpressionAggregatedResultsController; }
        }

        /// <summary>
        /// Gene Expression Analysis Controller associated to this analysis.
        /// </summary>
        public IGeneExpressionAnalysisController QuantificationAnalysisController
        {
            get { return this.GeneExpressionAnalysisController; }
        }

        /// <summary>
        /// Gene Expression Analysis Controller associated to this analysis.
        /// </summary>
        public IGeneExpressionAnalysisController GeneExpressionAnalysisController
        {
            get { return _geneExpressionAnalysisController; }
            private set { _geneExpressionAnalysisController = value; }
        }
        /// <summary>
        /// Property to get the Gene Expression Analysis associated with the results object model.
        /// </summary>
        public GeneExpressionAnalysis GeneExpressionAnalysis
        {
            get { return this.GeneExpressionAnalysisController.GeneExpressionAnalysis; }
        }

        /// <summary>
        /// Property to get the experiment acquisitions associated with the results object model.
        /// </summary>
        public IList<Acquisition> ExperimentAcquisitions
        {
            get { return this.GeneExpressionAnalysisController.ExperimentAcquisitions; }
        }

        #endregion Public Properties

        #region Data Change Event Handlers

        /// <summary>
        /// Updates the Gene Expression Analysis
        /// </summary>
        /// <param name="changedObject">Changed object from the DataChangedEvent</param>
        private void UpdateGeneExpressionAnalysis(ChangedObject changedObject)
        {
            if (changedObject.Operation == DataChangedOperation.Updated)
            {
                bool listUpdated = false;
                if (changedObject.Parameters != null && changedObject.Parameters.Count > 0)
                {
                    // Detect which parameters changed
                    var parameters = changedObject.Parameters;

                    // A change to the AllGroupsSelected parameter is re-raised as a property
                    // change on this view model, because its getter reads through to the analysis
                    // and would otherwise not refresh bindings.
                    if (parameters.Contains(PropertyHelper.GetPropertyName<GeneExpressionGroupsTableViewModel>(p => p.AllGroupsSelected)))
                    {
                        OnPropertyChanged(PropertyHelper.GetPropertyName<GeneExpressionGroupsTableViewModel>(p => p.AllGroupsSelected));
                        // A selection change alone still requires the group results to be rebuilt,
                        // even when no group was removed.
                        listUpdated = true;
                    }
                }

                // Get the aggregate groups details for our current groups
                var allAggregatedGroupsDetails = GeneExpressionAggregatedResultsController.AllAggregatedGroupsDetails;
                bool update = false;
                // Iterate over a snapshot because Groups is modified inside the loop. Enumerating
                // the live collection would throw on the first removal.
                foreach (var group in Groups.ToList())
                {
                    // Any shown group whose details no longer appear among the controller's
                    // aggregated groups is dropped and disposed here. This catches removals
                    // reported as an analysis update instead of a separate delete.
                    if (!allAggregatedGroupsDetails.Contains(group.AssociatedGroupDetails))
                    {
                        Groups.Remove(group);
                        group.Dispose();
                        update = true;
                    }
                }
                // Recalculate the group results if needed
                if (update || listUpdated)
                {
                    RebuildGroupResults();
                }
            }
        }

        /// <summary>
        /// Listen on the data changed event aggregator to get notified when the gene expression analysis changes as to be able to update accordingly.
        /// </summary>
        /// <remarks>
        /// The method is private because we are passing it as callback to the event aggregator.
        /// </remarks>
        private void OnAggregatedDataChanged(AggregatedDataChangedEventArgs args)
        {
            // Removals and additions are collected first and applied after the loop, so Groups is
            // not altered while each changed object is still being compared against it.
            ObservableCollection<AggregatedGroupDetailsContainer> groupsToRemove =
                new ObservableCollection<AggregatedGroupDetailsContainer>();
            ObservableCollection<AggregatedGroupDetailsContainer> groupsToAdd = new ObservableCollection<AggregatedGroupDetailsContainer>();

            foreach (ChangedObject changedObject in args.DataChangedObjects)
            {
                if (changedObject.Entity == this.GeneExpressionAnalysis)
                {
                    // The same event can carry both an analysis update and details changes. The
                    // update path may remove groups and rebuild results immediately, before the
                    // collected adds and removes below are applied.
                    this.UpdateGeneExpressionAnalysis(changedObject);
                }
                else if (changedObject.Entity is AggregatedDetails)
                {
                    if (changedObject.Operation == DataChangedOperation.Deleted)
                    {
                        var group = Groups.FirstOrDefault(d => d.AssociatedGroupDetails == changedObject.Entity);
                        if (group != null)
                        {
                            groupsToRemove.Add(group);
                        }
                    }
                    else
                    {
                        // Any operation other than Deleted, such as an add or an update, creates a
                        // container only for details not already shown. This keeps duplicates out
                        // of Groups when the same details are reported more than once.
                        if (!Groups.Select(d => d.AssociatedGroupDetails).Contains(changedObject.Entity) &&
                            !groupsToAdd.Select(d => d.AssociatedGroupDetails).Contains(changedObject.Entity))
                        {
                            // The entity is cast to AggregatedGeneExpressionGroupDetails, so
                            // AggregatedDetails of any other subtype would throw
                            // InvalidCastException here.
                            var aggregatedGroupResults = GeneExpressionAggregatedResultsController.GetAggregatedGroupResults((AggregatedGeneExpressionGroupDetails)changedObject.Entity);
                            groupsToAdd.Add(new AggregatedGroupDetailsContainer(this.Container, _eventAggregator,
                                                                 GeneExpressionAggregatedResultsController,
                                                                 aggregatedGroupResults, (AggregatedGeneExpressionGroupDetails)changedObject.Entity));
                        }
                    }
                }
            }

            foreach (var group in groupsToRemove)
            {
                Groups.Remove(group);
                group.Dispose();
            }

            // The new containers are appended as one batch after all removals.
            Groups.AddRange(groupsToAdd);

            // Recalculate the group results if needed
            if (groupsToRemove.Any() || groupsToAdd.Any())
            {
                RebuildGroupResults();
            }
        }

        /// <summary>
        /// Occurs when group results container is built or updated
        /// </summary>
        public event EventHandler GroupResultsContainerUpdated
        {
            add
            {
                var oldValue = _groupResultsContainerUpdated;
                EventHandler comparand;
                do
                {
                    comparand = oldValue;
                    EventHandler newValue = comparand;
                    newValue += value;
                    // Lock-free subscribe: a copy of the delegate list is built with the handler
                    // added and swapped in only if the field still holds the list the copy was
                    // made from. If another thread changed it in between, the exchange returns
                    // that newer list and the loop retries on it, so no concurrent add or remove
                    // is lost.
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _groupResultsContainerUpdated, newValue, comparand);
                } while (oldValue != comparand);
            }
            remove
            {
                var oldValue = _groupResultsContainerUpdated;
                EventHandler comparand;
                do
                {
                    comparand = oldValue;
                    EventHandler newValue = comparand;
                    newValue -= value;
                    // Same compare-and-swap retry as in add. Removing a handler that was never
                    // added leaves the list unchanged, so the exchange succeeds on the first pass.
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _groupResultsContainerUpdated, newValue, comparand);
                } while (oldValue != comparand);
            }
        }

        private void OnGroupResultsContainerUpdated()
        {
            // Read the field once into a local so a concurrent unsubscribe between the null check
            // and the call cannot leave a null delegate to invoke.
            var e = _groupResultsContainerUpdated;
            if (e != null)
            {
                e(this, EventArgs.Empty);
            }
        }

        #endregion Data Change Event Handlers
    }
}
