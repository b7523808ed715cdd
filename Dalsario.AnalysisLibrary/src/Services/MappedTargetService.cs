using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;

namespace Dalsario.AnalysisLibrary.Services
{
    public class MappedTargetService : ServiceBase, IMappedTargetService
    {
        public MappedTargetService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Maps each experiment target to the point ID of the first melt acquisition that matches
        /// its cycling acquisition, or to an empty string if none matches. Returns an empty
        /// dictionary when there is no cycling phase or no target.
        /// </summary>
        public Dictionary<Target, string> GetMappedMeltTargets(Experiment experiment)
        {
            Dictionary<Target, string> mappings = new Dictionary<Target, string>();

            ObservableCollection<Target> targets = experiment.Targets;
            ObservableCollection<IRunPhase> steps = experiment.RunProfile.RunPhases;

            if (!steps.Any(phase => phase is Cycling) || targets.Count == 0)
            {
                return mappings;
            }

            // Get the Cycling Steps of Run Phases
            List<Cycling> cyclings = steps.Where(phase => phase is Cycling).Cast<Cycling>().ToList();

            // Get the Melt Phases of Run Phases
            List<Melt> melts = steps.Where(phase => phase is Melt).Cast<Melt>().ToList();

            // Get all the Acquisitions from the Cycling Steps
            List<Acquisition> cyclingAcquisitions = cyclings.SelectMany(phase => phase.CycleSteps.SelectMany(step => step.Acquisitions)).ToList();

            // Get all the Acquisitions from the Melt Phases
            List<Acquisition> meltAcquisitions = melts.SelectMany(phase => phase.Acquisitions).ToList();

            // Initialize the Mapping of the base Acquisition Point Ids
            Dictionary<string, string> acqIdMappings = new Dictionary<string, string>();
            foreach (Acquisition cyclingAcquisition in cyclingAcquisitions)
            {
                // Add throws on a duplicate AcquisitionPointID, so each cycling acquisition must
                // have a unique point ID. An empty string marks a cycling acquisition with no
                // matching melt acquisition.
                acqIdMappings.Add(cyclingAcquisition.AcquisitionPointID, string.Empty);

                foreach (Acquisition meltAcquisition in meltAcquisitions)
                {
                    if (IsMeltAcquisitionMappedToCycle(meltAcquisition, cyclingAcquisition))
                    {
                        acqIdMappings[cyclingAcquisition.AcquisitionPointID] = meltAcquisition.AcquisitionPointID;
                        // The first matching melt acquisition wins; later melt acquisitions on the
                        // same channel are ignored.
                        break;
                    }
                }
            }

            // Now map the base Acquisition Point Ids to each individual target
            foreach (Target target in targets)
            {
                // Throws KeyNotFoundException if a target's AcquisitionPointId is not the point ID
                // of any cycling acquisition; every target must be acquired during a cycling step.
                mappings.Add(target, acqIdMappings[target.AcquisitionPointId]);
            }

            return mappings;
        }

        private bool IsMeltAcquisitionMappedToCycle(Acquisition meltAcquisition, Acquisition cyclingAcquisition)
        {
            // A melt acquisition matches on an equal channel, or by the special case of a cycling
            // channel named FAM (case-insensitive) paired with this one named melt channel. The
            // literal is compared after ToUpperInvariant, so it only matches if it is itself all
            // upper case.
            return (meltAcquisition.Channel).Equals(cyclingAcquisition.Channel) ||
                cyclingAcquisition.Channel.Name.ToUpperInvariant().Equals("FAM") && meltAcquisition.Channel.Name.ToUpperInvariant().Equals("S(LightCycler® 480) / Yellow555 (LightCycler® Nano)");
        }

        /// <summary>
        /// Returns the experiment targets whose cycling acquisition matches the given melt
        /// acquisition; empty when cycling, melt phases or targets are missing.
        /// </summary>
        public ObservableCollection<Target> GetCyclingTargetsForMeltAcquisition(Experiment experiment, Acquisition meltAcquisition)
        {
            ObservableCollection<Target> targets = new ObservableCollection<Target>();
            ObservableCollection<Acquisition> mappedAcquisitionsToMelt = new ObservableCollection<Acquisition>();

            ObservableCollection<IRunPhase> steps = experiment.RunProfile.RunPhases;
            if (!steps.Any(phase => phase is Cycling) || !steps.Any(phase => phase is Melt))
            {
                return targets;
            }

            // Get the Cycling Steps of Run Phases
            List<Cycling> cyclings = steps.Where(phase => phase is Cycling).Cast<Cycling>().ToList();

            // Get the Melt Phases of Run Phases
            List<Melt> melts = steps.Where(phase => phase is Melt).Cast<Melt>().ToList();

            // Get the targets from the Experiment
            ObservableCollection<Target> expTargets = experiment.Targets;

            // Only the target count can still be zero here; the phase counts were already checked
            // above.
            if (cyclings.Count == 0 || melts.Count == 0 || expTargets.Count == 0)
            {
                return targets;
            }

            // Get all the Acquisitions from the Cycling Steps
            List<Acquisition> cyclingAcquisitions = cyclings.SelectMany(phase => phase.CycleSteps.SelectMany(step => step.Acquisitions)).ToList();

            // Determine which Cycling Acquistions map to the Melt Acquisition
            foreach (Acquisition cyclingAcquisition in cyclingAcquisitions)
            {
                if (IsMeltAcquisitionMappedToCycle(meltAcquisition, cyclingAcquisition))
                {
                    mappedAcquisitionsToMelt.Add(cyclingAcquisition);
                }
            }
            // Now get all the Targets that are Acquired on the mapped Cycling acquisition
            foreach (Target target in expTargets)
            {
                if (mappedAcquisitionsToMelt.Any(acq=> acq.AcquisitionPointID ==target.AcquisitionPointId))
                {
                    targets.Add(target);
                }
            }
            return targets;
        }
    }
}
