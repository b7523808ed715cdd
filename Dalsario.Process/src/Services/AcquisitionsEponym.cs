/*
 * Builds display names for the run phases of a run profile and for the acquisitions inside its
 * cycling steps and melt phases. Phase names come from two passes over the phases: one counts each
 * kind, and one gives each phase its kind's text plus a 1-based index when that kind occurs more
 * than once. Acquisition names start from the channel name. Phase and step text is added when the
 * channel has more than one cycling acquisition, or when the acquisition belongs to a melt. Each
 * name is then passed through StringUtils.CreateUniqueVersion together with the names already made
 * in the same call. Each call builds its own dictionaries, so no state is kept between calls.
 */
namespace Dalsario.Process.Services
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Infrastructure;
    using Constants = Dalsario.Infrastructure.Constants;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Utility;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.ObjectModel.Resources;

    /// <summary>
    /// A service that creates names for the acquisitions.
    /// </summary>
    public class AcquisitionsEponym : ServiceBase, IAcquisitionsEponym
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionsEponym"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public AcquisitionsEponym(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Naming needs the total of each kind before any index is known, so the phases are walked
        /// twice. Phases that are not Hold, Cycling or Melt, and melts whose MeltType is not one of
        /// the four listed, get no entry. The same phase object appearing twice would make Add
        /// throw. Example with two holds and one cycling and omitSingleCyclingName true: the holds
        /// get the hold text plus " 1" and " 2", and the cycling gets an empty string.
        /// </summary>
        [Tag("ServiceCall")]
        [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis", Justification = "Not feasible")]
        public IDictionary<IRunPhase, string> GetRunPhasesNames(ObservableCollection<IRunPhase> runPhases, bool omitSingleCyclingName)
        {
            var runPhasesNames = new Dictionary<IRunPhase, string>();
            // One counter per kind; melts are split by MeltType, so each melt kind is numbered on
            // its own.
            int holdsCount = 0, cyclingsCount = 0, smcCount = 0, hrmCount = 0, hybCount = 0, hybhrmCount = 0;

            // Count run phase types
            {
                Melt melt;
                foreach (var runPhase in runPhases)
                {
                    if (runPhase is Hold)
                    {
                        holdsCount++;
                        continue;
                    }

                    if (runPhase is Cycling)
                    {
                        cyclingsCount++;
                        continue;
                    }

                    // The as-cast result is kept so that MeltType can be read without casting a
                    // second time.
                    if ((melt = runPhase as Melt) != null)
                    {
                        switch (melt.MeltType)
                        {
                            case MeltType.Melt:
                                smcCount++;
                                break;

                            case MeltType.HRM:
                                hrmCount++;
                                break;

                            case MeltType.Hybrid:
                                hybCount++;
                                break;

                            case MeltType.HRMHybrid:
                                hybhrmCount++;
                                break;
                        }

                        continue;
                    }
                }
            }

            // Name run phases
            {
                // The indexes are pre-incremented at each use, so the first phase of a kind gets
                // 1, not 0.
                int holdsIndex = 0, cyclingsIndex = 0, smcIndex = 0, hrmIndex = 0, hybIndex = 0, hybhrmIndex = 0;
                Melt melt = null;

                // Assign names to run phases
                foreach (var runPhase in runPhases)
                {
                    if (runPhase is Hold)
                    {
                        // The omit flag is passed for every kind, but GeneratePhaseName uses it
                        // only for cycling types.
                        runPhasesNames.Add(runPhase, this.GeneratePhaseName(RunPhaseTypes.Hold, holdsCount, ++holdsIndex, omitSingleCyclingName));
                        continue;
                    }

                    if (runPhase is Cycling)
                    {
                        runPhasesNames.Add(runPhase, this.GeneratePhaseName(RunPhaseTypes.Cycling, cyclingsCount, ++cyclingsIndex, omitSingleCyclingName));
                        continue;
                    }

                    if ((melt = runPhase as Melt) != null)
                    {
                        switch (melt.MeltType)
                        {
                            case MeltType.Melt:
                                runPhasesNames.Add(runPhase, this.GeneratePhaseName(RunPhaseTypes.Melt, smcCount, ++smcIndex, omitSingleCyclingName));
                                break;

                            case MeltType.HRM:
                                runPhasesNames.Add(runPhase, this.GeneratePhaseName(RunPhaseTypes.Hrm, hrmCount, ++hrmIndex, omitSingleCyclingName));
                                break;

                            case MeltType.Hybrid:
                                runPhasesNames.Add(runPhase, this.GeneratePhaseName(RunPhaseTypes.Hybrid, hybCount, ++hybIndex, omitSingleCyclingName));
                                break;

                            case MeltType.HRMHybrid:
                                runPhasesNames.Add(runPhase, this.GeneratePhaseName(RunPhaseTypes.HybridHrm, hybhrmCount, ++hybhrmIndex, omitSingleCyclingName));
                                break;
                        }

                        continue;
                    }
                }
            }

            return runPhasesNames;
        }

        /// <summary>
        /// Renames the acquisitions in the run profile compliant with naming convention.
        /// </summary>
        /// <param name="runPhases">Run profile for which the acquisition names need to be created.</param>
        [Tag("ServiceCall")]
        public void RenameAcquisitionsInRunProfile(ObservableCollection<IRunPhase> runPhases)
        {
            // Phase names are included here. Only acquisitions found in cycling steps or melt
            // phases get a name, so hold acquisitions keep their current names.
            var acquisitionNames = this.GenerateAcquisitionNamesForRunPhases(runPhases, true);
            foreach (var acquisition in acquisitionNames.Keys)
            {
                acquisition.Name = acquisitionNames[acquisition];
            }
        }

        /// <summary>
        /// Gets the acquisition name in phase.
        /// </summary>
        /// <param name="acquisition">The acquisition.</param>
        /// <param name="runPhase">The run phase.</param>
        /// <returns>name of the acquisition.</returns>
        public string GetAcquisitionNameInPhase(Acquisition acquisition, IRunPhase runPhase)
        {
            // Wrapping the single phase in a new collection limits both the per-channel cycling
            // counts and the uniqueness list to this phase alone. No phase name is used.
            var runPhasesClone = new ObservableCollection<IRunPhase> { runPhase };
            var acquisitionNames = this.GenerateAcquisitionNamesForRunPhases(runPhasesClone, false);
            // The indexer throws KeyNotFoundException if the acquisition is not in this phase's
            // cycling steps or melt acquisitions.
            return acquisitionNames[acquisition];
        }

        /// <summary>
        /// Generates the acquisition names for run phases.
        /// </summary>
        /// <param name="runPhases">The run phases.</param>
        /// <param name="includePhaseName">if set to <c>true</c> include phase name.</param>
        /// <returns>A map of &lt;Acquisition, name&gt;.</returns>
        private IDictionary<Acquisition, string> GenerateAcquisitionNamesForRunPhases(ObservableCollection<IRunPhase> runPhases, bool includePhaseName)
        {
            var acquisitionNameMap = new Dictionary<Acquisition, string>();
            var acquisitionNames = new List<string>();
            Melt melt;

            // generate count of cycling acquisition on each channel.
            var cyclingAcquisitionCountOnChannel = this.GenerateCyclingAcquisitionCountOnChannel(runPhases);

            // generate the phase names
            int index;
            // The omit flag is always true here, so a lone cycling phase yields an empty name, and
            // GenerateAcquisitionName then adds no phase text for it.
            var runPhasesNames = this.GetRunPhasesNames(runPhases, true);

            foreach (var runPhase in runPhases)
            {
                // name the acquisition accordingly
                Cycling cycling;
                if ((cycling = runPhase as Cycling) != null)
                {
                    // The zero-based step index is passed on, and GenerateAcquisitionName adds 1
                    // for display.
                    for (index = 0; index < cycling.CycleSteps.Count(); index++)
                    {
                        var cycleStep = cycling.CycleSteps[index];
                        foreach (var acquisition in cycleStep.Acquisitions)
                        {
                            var acquisitionName = this.GenerateAcquisitionName(runPhase, includePhaseName ? runPhasesNames[runPhase] : string.Empty, index, acquisition.Channel, acquisitionNames, cyclingAcquisitionCountOnChannel);
                            acquisitionNameMap[acquisition] = acquisitionName;
                            // Recording each name as soon as it is made lets later acquisitions be
                            // checked against it. The order of phases, steps and acquisitions
                            // therefore decides which duplicate is changed.
                            acquisitionNames.Add(acquisitionName);
                        }
                    }
                }

                // name the acquisition accordingly
                if ((melt = runPhase as Melt) != null)
                {
                    foreach (var acquisition in melt.Acquisitions)
                    {
                        // -1 tells GenerateAcquisitionName to leave out the step part, since melts
                        // have no cycle steps.
                        var acquisitionName = this.GenerateAcquisitionName(runPhase, includePhaseName ? runPhasesNames[runPhase] : string.Empty, -1, acquisition.Channel, acquisitionNames, cyclingAcquisitionCountOnChannel);
                        acquisitionNameMap[acquisition] = acquisitionName;
                        acquisitionNames.Add(acquisitionName);
                    }
                }
            }

            return acquisitionNameMap;
        }

        /// <summary>
        /// Generates a name for acquisition.
        /// </summary>
        /// <param name="phase">The phase.</param>
        /// <param name="phaseName">Local name of the phase.</param>
        /// <param name="step">The step.</param>
        /// <param name="channel">The channel.</param>
        /// <param name="otherNames">The other names.</param>
        /// <param name="cyclingAcquisitionCountOnChannel">The cycling acquisition count on channel.</param>
        /// <returns>auto name of the acquisition in same phase.</returns>
        private string GenerateAcquisitionName(IRunPhase phase, string phaseName, int step, Channel channel, IEnumerable<string> otherNames, Dictionary<Channel, int> cyclingAcquisitionCountOnChannel)
        {
            var step1 = Messages.Enum_RunPhaseTypes_Step;
            var name = channel.Name;

            // This is true when the channel has at most one cycling acquisition across the phases
            // being named, including when it has none.
            var hasNoMultipleAcquisitions = !(cyclingAcquisitionCountOnChannel.ContainsKey(channel) && cyclingAcquisitionCountOnChannel[channel] > 1);

            // A cycling acquisition whose channel is used only once in cycling keeps the bare
            // channel name. Melt acquisitions always get the extra parts. For example, a channel
            // with two cycling acquisitions, in step index 1 of a cycling phase with an empty
            // name, becomes the channel name, a space, the step text, a space and 2.
            if (!hasNoMultipleAcquisitions || phase is Melt)
            {
                name += Constants.SpaceString;

                // The callers pass either string.Empty or a value from the phase-name dictionary.
                // A whitespace-only phase name is therefore skipped just like an empty one.
                if (!string.IsNullOrEmpty(phaseName.Trim()))
                {
                    name += phaseName + Constants.SpaceString;
                }

                if (step >= 0)
                {
                    name += step1 + Constants.SpaceString + (step + 1);
                }
            }

            // The list holds every name produced earlier in the same
            // GenerateAcquisitionNamesForRunPhases call.
            return StringUtils.CreateUniqueVersion(name, otherNames);
        }

        #region Private Methods

        /// <summary>
        /// Generates the cycling acquisition count on channel.
        /// </summary>
        /// <param name="runPhases">The run phases.</param>
        /// <returns>count of cycling phase acquisitions on each channel.</returns>
        private Dictionary<Channel, int> GenerateCyclingAcquisitionCountOnChannel(IEnumerable<IRunPhase> runPhases)
        {
            // Acquisitions are counted across every cycling phase and every step. A channel that
            // appears once in each of two cycling phases therefore counts 2 and gets phase text in
            // both names.
            var cyclingAcquisitionCountOnChannel = new Dictionary<Channel, int>();
            foreach (var runPhase in runPhases)
            {
                Cycling cycling;
                if ((cycling = runPhase as Cycling) != null)
                {
                    for (var index = 0; index < cycling.CycleSteps.Count(); index++)
                    {
                        var cycleStep = cycling.CycleSteps[index];
                        foreach (var acquisition in cycleStep.Acquisitions)
                        {
                            this.IncrementCyclingAcquisitionCountForChannel(ref cyclingAcquisitionCountOnChannel, acquisition.Channel);
                        }
                    }
                }
            }

            return cyclingAcquisitionCountOnChannel;
        }

        /// <summary>
        /// Generates the name of the phase.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="count">The count.</param>
        /// <param name="index">The index.</param>
        /// <param name="omitSingleCyclingName">if set to <c>true</c> [omit single cycling name].</param>
        /// <returns>name for run phase.</returns>
        private string GeneratePhaseName(RunPhaseTypes type, int count, int index, bool omitSingleCyclingName)
        {
            // Types with no case here leave phaseName empty, so only the index part can appear.
            var phaseName = string.Empty;
            var shouldAlwaysAppendIndex = false;
            switch (type)
            {
                case RunPhaseTypes.Hrm:
                    phaseName = Messages.Enum_RunPhaseTypes_Hrm;
                    break;
                case RunPhaseTypes.Hybrid:
                    phaseName = Messages.Enum_RunPhaseTypes_Hybrid;
                    break;
                case RunPhaseTypes.HybridHrm:
                    phaseName = Messages.Enum_RunPhaseTypes_HybridHrm;
                    break;
                case RunPhaseTypes.Hold:
                    phaseName = Messages.Enum_RunPhaseTypes_Hold;
                    break;
                case RunPhaseTypes.CyclingTwoSteps:
                case RunPhaseTypes.CyclingThreeSteps:
                case RunPhaseTypes.Cycling:
                    // All three cycling types share the cycling text and the optional handling
                    // below.
                    shouldAlwaysAppendIndex = true;
                    phaseName = Messages.Enum_RunPhaseTypes_Cycling;
                    break;
                case RunPhaseTypes.Melt:
                    phaseName = Messages.Enum_RunPhaseTypes_Melt;
                    break;
            }

            if (shouldAlwaysAppendIndex)
            {
                // With the omit flag set, a single cycling phase gets an empty name rather than
                // the bare cycling text. With the flag clear, control falls through to the general
                // rule, which returns the text without an index.
                if (omitSingleCyclingName)
                {
                    return count > 1 ? phaseName + Constants.SpaceString + index : string.Empty;
                }
            }

            // The index is appended only when the kind occurs more than once. For example, count 3
            // and index 2 give the text followed by " 2", while count 1 gives the text alone.
            return phaseName + ((count > 1) ? Constants.SpaceString + index : string.Empty);
        }

        /// <summary>
        /// Increments the cycling acquisition count for channel.
        /// </summary>
        /// <param name="cyclingAcquisitionCountOnChannel">The cycling acquisition count on channel.</param>
        /// <param name="channel">The channel.</param>
        private void IncrementCyclingAcquisitionCountForChannel(ref Dictionary<Channel, int> cyclingAcquisitionCountOnChannel, Channel channel)
        {
            // The first occurrence of a channel adds an entry with 1, and later ones raise it by
            // 1. The dictionary is changed in place, so the ref is not needed for the update to be
            // seen.
            if (cyclingAcquisitionCountOnChannel.ContainsKey(channel))
            {
                cyclingAcquisitionCountOnChannel[channel] = cyclingAcquisitionCountOnChannel[channel] + 1;
            }
            else
            {
                cyclingAcquisitionCountOnChannel.Add(channel, 1);
            }
        }

        #endregion
    }
}
