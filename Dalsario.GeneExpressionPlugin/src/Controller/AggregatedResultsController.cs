/*
 * Keeps the aggregated group results of the current gene expression analysis in step with relative
 * quantity calculations and with the user's group selection. A
 * RelativeQuantityCalculationPerformed event starts a recalculation through the aggregation
 * service. A target assignment change or ClearAllResultsWithoutNotification only marks that the
 * next run must first discard the existing results. The selection setters push group selection
 * down to tubes, then publish AggregatedDataChangedEvent tagged with this instance's id. The
 * volatile flags let a request that arrives during a run be folded into one follow-up run.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Practices.Composite;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.Events;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Utility;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.GeneExpressionPlugin.Services;

namespace Dalsario.GeneExpressionPlugin.Controller
{
    using System.Collections.Generic;
    using Dalsario.GeneExpressionPlugin.Common.Events;

    public class AggregatedResultsController : IAggregatedResultsController
    {
        private readonly IEventAggregator eventAggregator;
        private readonly IGroupsAggregationService aggregationService;
        private readonly IGeneExpressionAnalysisController analysisController;
        /// <summary>
        /// Taken from IdGenerator at construction and sent with every AggregatedDataChangedEvent
        /// this controller publishes.
        /// </summary>
        private readonly int instanceId;
        /// <summary>
        /// Set by a target assignment change, by ClearAllResultsWithoutNotification or by a failed
        /// initialization check. It is reset at the start of the next update, which then reports
        /// all old details as deleted and clears them before aggregating.
        /// </summary>
        private volatile bool needsCompleteRecalculation;
        /// <summary>
        /// True while the body of UpdateAggregatedGroupResultsAsync runs. An update requested
        /// during that time only sets needsUpdate.
        /// </summary>
        private volatile bool isRunning;
        /// <summary>
        /// However many requests arrive during a run, this produces just one rerun after it.
        /// </summary>
        private volatile bool needsUpdate;

        public AggregatedResultsController(IUnityContainer container, IEventAggregator eventAggregator, IGeneExpressionAnalysisController analysisController)
        {
            this.eventAggregator = eventAggregator;
            this.aggregationService = container.Resolve<IGroupsAggregationService>();
            this.analysisController = analysisController;
            // The handler is async void and awaits the update, so overlapping events rely on
            // isRunning and needsUpdate.
            this.eventAggregator.GetEvent<RelativeQuantityCalculationPerformed>().Subscribe(this.OnRelativeQuantityCalculationPerformedAsync);
            this.eventAggregator.GetEvent<TargetAssignmentChangedEvent>().Subscribe(this.OnTargetAssignmentChanged);
            this.instanceId = IdGenerator.GetUniqueId();
        }

        public int UniqueId
        {
            get { return this.instanceId; }
        }

        /// <summary>
        /// Builds a new collection on every get by flattening the details of each
        /// AggregatedGroupResults. It returns an empty collection when there is no analysis, so
        /// changes to the result never reach the analysis.
        /// </summary>
        public ObservableCollection<AggregatedGeneExpressionGroupDetails> AllAggregatedGroupsDetails
        {
            get
            {
                var aggregatedGroupsDetails = new ObservableCollection<AggregatedGeneExpressionGroupDetails>();
                if (this.analysisController.GeneExpressionAnalysis != null)
                {
                    foreach (var aggregatedGroupResults in this.analysisController.GeneExpressionAnalysis.AggregatedGroupsResults)
                    {
                        aggregatedGroupsDetails.AddRange(aggregatedGroupResults.AggregatedGroupDetails);
                    }
                }

                return aggregatedGroupsDetails;
            }
        }

        public AggregatedGroupResults GetAggregatedGroupResults(AggregatedGeneExpressionGroupDetails groupDetails)
        {
            // Returns the first results object whose detail list holds the given details, or null
            // if none does.
            return this.analysisController.GeneExpressionAnalysis.AggregatedGroupsResults.FirstOrDefault(aggregatedGroupResults => aggregatedGroupResults.AggregatedGroupDetails.Contains(groupDetails));
        }

        /// <summary>
        /// Sets the selection state for all groups and publishes a change event. Also syncs the tube selection to what is selected in the aggregate view
        /// </summary>
        /// <param name="state">The value to set for all groups</param>
        public void SetAllGroupsSelected(bool? state)
        {
            if(this.analysisController.GeneExpressionAnalysis == null)
            {
                return;
            }

            // A null state toggles the current value, e.g. true becomes false. Every group detail
            // then gets the resulting value.
            this.analysisController.GeneExpressionAnalysis.AllGroupsSelected = state ?? !this.analysisController.GeneExpressionAnalysis.AllGroupsSelected;

            if (this.analysisController.GeneExpressionAnalysis.AggregatedGroupsResults != null)
            {
                this.analysisController.GeneExpressionAnalysis.AggregatedGroupsResults
                    .SelectMany(gr => gr.AggregatedGroupDetails) // flatten all groups to list
                    .ForEach(d => d.IsSelected = this.analysisController.GeneExpressionAnalysis.AllGroupsSelected);
            }

            List<ChangedObject> dataChangedList = new List<ChangedObject>()
            {
                new ChangedObject(this.analysisController.GeneExpressionAnalysis, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<GeneExpressionAnalysis>(r => (bool?)r.AllGroupsSelected))
            };

            // Only tubes whose sample belongs to at least one biological group are changed. Tubes
            // without groups keep their selection.
            this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);
            foreach (var tr in this.analysisController.GeneExpressionAnalysis.AnalysisTubeResults.Where(tr => tr.Tube.Sample.BiologicalGroups.Any()))
            {
                tr.Tube.IsSelected = this.analysisController.GeneExpressionAnalysis.AllGroupsSelected.Value;
            }

            this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
            this.eventAggregator.GetEvent<AggregatedDataChangedEvent>().Publish(new AggregatedDataChangedEventArgs(dataChangedList, this.instanceId));
        }

        /// <summary>
        /// Sets the selection state for a given group and publishes a change event.
        /// </summary>
        /// <param name="groupDetails">The group details for that group result</param>
        /// <param name="state">The value to set for the group</param>
        public void SetSelectionState(AggregatedGeneExpressionGroupDetails groupDetails, bool? state)
        {
            // The details always take the new state, even when no owning results object is found.
            // In that case no event is published.
            groupDetails.IsSelected = state;

            var aggrGrpResults = this.GetAggregatedGroupResults(groupDetails);
            if (aggrGrpResults != null)
            {
                // A null (mixed) state is stored on the details and published, but leaves the
                // tubes untouched.
                if (state.HasValue)
                {
                    this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);
                    // A tube matches when its sample is in the group and its acquisition
                    // information for the group's acquisition carries the group's target. First
                    // throws if a tube in the group has no information for that acquisition.
                    this.analysisController.GeneExpressionAnalysis.AnalysisTubeResults
                        .Where(
                            tr =>
                            tr.Tube.Sample.BiologicalGroups.Contains(aggrGrpResults.Group) &&
                            tr.Tube.AcquisitionInformations.First(ai => ai.Acquisition == groupDetails.AssociatedAcquisition).Target ==
                            groupDetails.AssociatedTarget)
                        .ForEach(tr =>
                            {
                                // Writes only when the value differs, so tubes already in the
                                // requested state are not set again.
                                if (tr.Tube.IsSelected != state.Value)
                                {
                                    tr.Tube.IsSelected = state.Value;
                                }
                            });
                    this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
                }

                this.eventAggregator.GetEvent<AggregatedDataChangedEvent>().Publish(new AggregatedDataChangedEventArgs(new List<ChangedObject>()
                {
                    new ChangedObject(groupDetails, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<AggregatedGeneExpressionGroupDetails>(x => x.IsSelected))
                }, this.instanceId));
            }
        }

        public async Task UpdateAggregatedGroupResultsAsync()
        {
            // A call during a run returns at once and leaves the work to the rerun at the end of
            // the running call.
            if (this.isRunning)
            {
                this.needsUpdate = true;
                return;
            }

            this.isRunning = true;
            try
            {
            // Every batch published below starts with an entry for the analysis's
            // AllGroupsSelected property.
            var dataChangedList = new List<ChangedObject>()
            {
                new ChangedObject(this.analysisController.GeneExpressionAnalysis, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<GeneExpressionAnalysis>(r => (bool?)r.AllGroupsSelected))
            };

            // A failed check forces a full recalculation. It also creates the results collection
            // if it is missing, so the Clear below and the aggregation have a collection to work
            // on.
            if (!this.aggregationService.IsInitializationCorrect(this.analysisController.GeneExpressionAnalysis))
            {
                this.needsCompleteRecalculation = true;
                if(this.analysisController.GeneExpressionAnalysis.AggregatedGroupsResults == null)
                {
                    this.analysisController.GeneExpressionAnalysis.AggregatedGroupsResults = new ObservableCollection<AggregatedGroupResults>();
                }
            }

            if (this.needsCompleteRecalculation)
            {
                this.needsCompleteRecalculation = false;
                // The deletions go out in their own event before the collection is cleared, so
                // listeners get Deleted entries for the old details while these still exist. The
                // list is then reset to the single AllGroupsSelected entry.
                this.AllAggregatedGroupsDetails.ForEach(d => dataChangedList.Add(new ChangedObject(d, DataChangedOperation.Deleted)));
                this.eventAggregator.GetEvent<AggregatedDataChangedEvent>().Publish(new AggregatedDataChangedEventArgs(dataChangedList, this.instanceId));
                dataChangedList.Clear();
                dataChangedList.Add(new ChangedObject(this.analysisController.GeneExpressionAnalysis, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<GeneExpressionAnalysis>(r => (bool?)r.AllGroupsSelected)));
                this.analysisController.GeneExpressionAnalysis.AggregatedGroupsResults.Clear();
            }

            // After the service has filled the results, every current detail is reported as
            // Updated, including ones the aggregation just added.
            await this.aggregationService.AggregateGroupsResultsAsync(this.analysisController.GeneExpressionAnalysis);
            this.AllAggregatedGroupsDetails.ForEach(d => dataChangedList.Add(new ChangedObject(d, DataChangedOperation.Updated)));
            this.eventAggregator.GetEvent<AggregatedDataChangedEvent>().Publish(new AggregatedDataChangedEventArgs(dataChangedList, this.instanceId));
            }
            finally
            {
                // Runs even if aggregation throws, so later calls are not blocked. In that case
                // the exception propagates and the pending rerun below is skipped.
                this.isRunning = false;
            }

            if (this.needsUpdate)
            {
                // Cleared before the rerun, so a request arriving during that rerun sets it again
                // and causes one more run.
                this.needsUpdate = false;
                await this.UpdateAggregatedGroupResultsAsync();
            }

            return;
        }

        /// <summary>
        /// Clears all objects AnalysisResults.
        /// Does NOT raise any events
        /// </summary>
        public void ClearAllResultsWithoutNotification()
        {
            // With no analysis or no results collection there is nothing to clear, but the flag
            // below is still set.
            if (this.analysisController.GeneExpressionAnalysis != null && this.analysisController.GeneExpressionAnalysis.AggregatedGroupsResults != null)
            {
                this.analysisController.GeneExpressionAnalysis.AggregatedGroupsResults.Clear();
            }

            // The next update will report deletions for whatever details exist then and rebuild
            // from scratch. No event is raised here.
            this.needsCompleteRecalculation = true;
        }

        private async void OnRelativeQuantityCalculationPerformedAsync(EmptyEventArgument obj)
        {
            await this.UpdateAggregatedGroupResultsAsync();
        }

        private void OnTargetAssignmentChanged(ControllerIdArgument obj)
        {
            // Only marks the need. The recalculation happens on the next
            // RelativeQuantityCalculationPerformed event or the next direct call to
            // UpdateAggregatedGroupResultsAsync.
            this.needsCompleteRecalculation = true;
        }
    }
}
