using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// Service to provide information about configured acquisitions for further operations.
    /// </summary>
    public class TargetDetectionAcquisitionAndTargetOperationService : ServiceBase, ITargetDetectionAcquisitionAndTargetOperationService
    {
        #region fields
        #region private fields

        /// <summary>
        /// The mapped target service.
        /// </summary>
        private readonly IMappedTargetService MappedTargetService;

        #endregion
        #endregion

        #region constructors, destructors and finalizers

        /// <summary>
        ///  Initializes a new instance of the <see cref="TargetDetectionAcquisitionAndTargetOperationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="mappedTargetService">The mapped target service.</param>
        public TargetDetectionAcquisitionAndTargetOperationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IMappedTargetService mappedTargetService)
            : base(eventAggregator, logger)
        {
            this.MappedTargetService = mappedTargetService;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Checks if there are any acquisitions in cycling steps in run.
        /// </summary>
        /// <param name="runPhases">The run phases to search.</param>
        /// <returns>
        /// Returns true if there is at least one acquisition in run, false otherwise.
        /// </returns>
        public bool CheckIfThereAreAcquisitionsInExperiment(IList<IRunPhase> runPhases)
        {
            foreach (IRunPhase runPhase in runPhases)
            {
                var cyclingRunPhase = runPhase as Cycling;

                if (cyclingRunPhase != null)
                {
                    // Melt phases are ignored; only acquisitions in cycling steps make this true.
                    if (cyclingRunPhase.CycleSteps.Any(cycleStep => cycleStep.Acquisitions.Count > 0))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Get acquisitions in listed cycling steps in melt.
        /// </summary>
        /// <param name="channelController">Controler for channels.</param>
        /// <param name="acquisition">The new acquisition.</param>
        /// <param name="runPhases">The run phases to search in.</param>
        /// <returns>
        /// A Collection of acquisitions in melt.
        /// </returns>
        public IList<Acquisition> CheckIfAcquisitionsInMeltHaveToChange(IChannelController channelController, Acquisition acquisition, IList<IRunPhase> runPhases)
        {
            List<Acquisition> removedAcquisitions = new List<Acquisition>();

            // Only a new cycling acquisition can make melt acquisitions clash; for any other
            // origin the returned list is always empty.
            if (acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling)
            {
                foreach (IRunPhase runPhase in runPhases)
                {
                    var meltRunPhase = runPhase as Melt;

                    if (meltRunPhase != null)
                    {
                        // Chooses the melt acquisitions whose channel the channel controller says
                        // must leave the melt; this list is built from the melt phase itself.
                        var cyclingAcquisitionInMelt = meltRunPhase.Acquisitions.Where(acquisitionInMelt => channelController.ShouldChannelBeRemovedFromMelt(acquisitionInMelt.Channel)).ToList();

                        // The second test is always true when the first is, since the list is
                        // taken from the same melt collection.
                        if (cyclingAcquisitionInMelt.Any() && meltRunPhase.Acquisitions.Any())
                        {
                            foreach (Acquisition acquisitionToRemove in cyclingAcquisitionInMelt)
                            {
                                // Matches by channel name, not by reference, and removes only the
                                // first melt acquisition with that name for each candidate.
                                if (meltRunPhase.Acquisitions.Any(a => a.Channel.Name == acquisitionToRemove.Channel.Name))
                                {
                                    Acquisition acquisitionInMelt = meltRunPhase.Acquisitions.First(a => a.Channel.Name == acquisitionToRemove.Channel.Name);
                                    // The melt phase is changed in place; the returned list lets
                                    // the caller know what was removed.
                                    meltRunPhase.Acquisitions.Remove(acquisitionInMelt);
                                    removedAcquisitions.Add(acquisitionInMelt);
                                }
                            }
                        }
                    }
                }
            }

            return removedAcquisitions;
        }

        /// <summary>
        /// Gets the name of the acquisition for target.
        /// </summary>
        /// <param name="target">The target to get acquisition for.</param>
        /// <param name="runPhases">The run phases to search in.</param>
        /// <returns>The name of acquisition which is associated with selected target.</returns>
        public string GetAcquisitionNameForTarget(Target target, IList<IRunPhase> runPhases)
        {
            foreach (IRunPhase runPhase in runPhases)
            {
                var cyclingRunPhase = runPhase as Cycling;

                if (cyclingRunPhase != null)
                {
                    foreach (CycleStep cycleStep in cyclingRunPhase.CycleSteps)
                    {
                        foreach (Acquisition availableAcquisition in cycleStep.Acquisitions)
                        {
                            // Returns the name of the first acquisition whose point id equals the
                            // target's, in phase and step order; null means no cycling step holds
                            // a match.
                            if (availableAcquisition.AcquisitionPointID.Equals(target.AcquisitionPointId))
                            {
                                return availableAcquisition.Name;
                            }
                        }
                    }
                }
            }

            // Melt acquisitions are never searched here, so a target only matched by a melt
            // acquisition also gives null.
            return null;
        }

        /// <summary>
        /// Gets all cycling acquisitions in experiment.
        /// </summary>
        /// <param name="runPhases">The run phases to search in.</param>
        /// <returns>Collection of cycling acquisitions</returns>
        public IEnumerable<Acquisition> GetCyclingAcquisitionsInExperiment(IList<IRunPhase> runPhases)
        {
            var cyclingAcquisitions = new ObservableCollection<Acquisition>();

            foreach (IRunPhase runPhase in runPhases)
            {
                var cyclingRunPhase = runPhase as Cycling;

                if (cyclingRunPhase != null)
                {
                    foreach (var step in cyclingRunPhase.CycleSteps)
                    {
                        if (step.Acquisitions.Any())
                        {
                            // The order is phase order, then step order, which is the order
                            // callers see.
                            cyclingAcquisitions.AddRange(step.Acquisitions);
                        }
                    }
                }
            }

            return cyclingAcquisitions;
        }

        /// <summary>
        /// Checks if the specified target is removable.
        /// </summary>
        /// <param name="targetToCheck">The target to check.</param>
        /// <param name="availableTargets">The available targets.</param>
        /// <returns>Tru if the target is removeable. False otherwise.</returns>
        public bool CheckIfTargetIsRemovable(Target targetToCheck, ObservableCollection<Target> availableTargets)
        {
            // A target counts as removable only while some other target shares its acquisition
            // point, so each acquisition point keeps at least one target.
            return availableTargets.Any(availableTarget => !targetToCheck.Equals(availableTarget) && targetToCheck.AcquisitionPointId.Equals(availableTarget.AcquisitionPointId));
        }

        /// <summary>
        /// Maps the acquisitions and targets to existing tubes.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        public void MapAcquisitionsAndTargetsToExistingTubes(Experiment experiment)
        {
            // Only the first run's tubes are mapped, and an experiment with no runs throws here.
            ObservableCollection<Tube> tubes = experiment.Runs[0].Tubes;
            List<Acquisition> availableAcquisitions = this.GetAcquisitionsInExperiment(experiment.RunProfile.RunPhases).ToList();
            List<Target> availableTargets = experiment.Targets.ToList();

            // With no tubes, acquisitions or targets nothing is changed, so tubes keep any stale
            // acquisition links they already have.
            if (tubes.Count == 0 || availableAcquisitions.Count == 0 || availableTargets.Count == 0)
            {
                return;
            }

            Dictionary<Acquisition, Target> mapping = this.MapAcquisitionWithDefaultTarget(experiment, availableAcquisitions, availableTargets);

            foreach (Tube tube in tubes)
            {
                // Iterates over a copy because entries are removed from the live collection inside
                // the loop.
                foreach (var acquisitionInformation in tube.AcquisitionInformations.ToList())
                {
                    // Drops tube entries whose acquisition is no longer anywhere in the run
                    // profile, before new ones are added.
                    if (!availableAcquisitions.Contains(acquisitionInformation.Acquisition))
                    {
                        tube.AcquisitionInformations.Remove(acquisitionInformation);
                    }
                }

                foreach (var availableAcquisition in availableAcquisitions)
                {
                    // A tube gets at most one entry per acquisition; an existing entry is updated
                    // in place instead of being duplicated.
                    if (tube.AcquisitionInformations.Any(acqInfo => acqInfo.Acquisition.Equals(availableAcquisition)))
                    {
                        AcquisitionInformation acqisitionInformationLocal = tube.AcquisitionInformations.First(acqInfo => acqInfo.Acquisition.Equals(availableAcquisition));

                        if (!availableTargets.Contains(acqisitionInformationLocal.Target))
                        {
                            // Only a target no longer in the experiment is replaced, so a valid
                            // one already set is kept. If the acquisition got no entry in the
                            // mapping (a melt acquisition with no cycling targets), the target
                            // is cleared.
                            acqisitionInformationLocal.Target = mapping.ContainsKey(acqisitionInformationLocal.Acquisition) ? mapping[acqisitionInformationLocal.Acquisition] : null;
                        }
                    }
                    else
                    {
                        AcquisitionInformation acquisitionInformation = new AcquisitionInformation
                        {
                            Acquisition = availableAcquisition,
                            Target = mapping.ContainsKey(availableAcquisition) ? mapping[availableAcquisition] : null
                        };

                        tube.AcquisitionInformations.Add(acquisitionInformation);
                    }
                }
            }
        }

        /// <summary>
        /// Maps the acquisition with default target.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <param name="availableAcquisitions">The available acquisitions.</param>
        /// <param name="availableTargets">The available targets.</param>
        /// <returns>The default target for each acquisition.</returns>
        private Dictionary<Acquisition, Target> MapAcquisitionWithDefaultTarget(Experiment experiment, IEnumerable<Acquisition> availableAcquisitions, List<Target> availableTargets)
        {
            Dictionary<Acquisition, Target> mapping = new Dictionary<Acquisition, Target>();
            foreach (var availableAcquisition in availableAcquisitions)
            {
                if (availableAcquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling)
                {
                    // First throws InvalidOperationException when no target shares this cycling
                    // acquisition's point id, so every cycling acquisition needs a matching
                    // target.
                    Target localTarget = availableTargets.First(t=>t.AcquisitionPointId.Equals(availableAcquisition.AcquisitionPointID));
                    // Add throws ArgumentException if the same acquisition is listed twice in the
                    // input.
                    mapping.Add(availableAcquisition, localTarget);
                }
                else
                {
                    ObservableCollection<Target> allCyclingTargets = this.MappedTargetService.GetCyclingTargetsForMeltAcquisition(experiment, availableAcquisition);
                    // A melt acquisition with no cycling targets gets no entry, so callers
                    // indexing the mapping must expect a missing key.
                    if (allCyclingTargets.Count > 0)
                    {
                        Target localTarget = allCyclingTargets.First();
                        mapping.Add(availableAcquisition, localTarget);
                    }
                }
            }

            return mapping;
        }

        /// <summary>
        /// Gets the acquisitions in experiment.
        /// </summary>
        /// <param name="runPhases">The run phases to search in.</param>
        /// <returns> The acquisitions in experiment.</returns>
        private IEnumerable<Acquisition> GetAcquisitionsInExperiment(IList<IRunPhase> runPhases)
        {
            // Cycling acquisitions are added before melt ones within each phase, and phases keep
            // their profile order.
            var acquisitionsReturned = new ObservableCollection<Acquisition>();

            foreach (IRunPhase runPhase in runPhases)
            {
                var cyclingRunPhase = runPhase as Cycling;

                if (cyclingRunPhase != null)
                {
                    foreach (var step in cyclingRunPhase.CycleSteps)
                    {
                        if (step.Acquisitions.Any())
                        {
                            acquisitionsReturned.AddRange(step.Acquisitions);
                        }
                    }
                }

                // Not an else branch; a phase that is neither Cycling nor Melt adds nothing.
                var meltRunPhase = runPhase as Melt;

                if (meltRunPhase != null)
                {
                    acquisitionsReturned.AddRange(meltRunPhase.Acquisitions);
                }
            }

            return acquisitionsReturned;
        }
        #endregion
    }
}
