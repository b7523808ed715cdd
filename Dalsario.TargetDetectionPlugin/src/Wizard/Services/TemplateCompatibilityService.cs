/*
 * Decides whether two experiment templates can be combined, by comparing their run profiles field
 * by field and by checking that their combined rule counts stay within a configured limit.
 * IsTemplateCompatible walks the run profile in a fixed order (carrier, reaction volume, phase
 * count, each phase's type and parameters, then autogain temperature and timepoint) and returns
 * false at the first mismatch. Phase parameters go through a dispatcher that casts each phase to
 * Hold, Melt or Cycling and hands off to a type-specific comparer; cycle steps and acquisitions
 * are compared down to their gain settings. IsMaxNumberOfRulesInTemplatesCompatible is independent
 * and reads only the first analysis of each experiment plus the limit from the injected constants
 * service.
 */
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Resources;
using Dalsario.TargetDetectionPlugin.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// This Service is used to check Compatibility between 2 given templates
    /// </summary>
    public class TemplateCompatibilityService : ServiceBase, ITemplateCompatibilityService
    {
        /// <summary>
        /// Supplies MaxTargetAssayRules, the single limit used for both the assay-rule and the
        /// target-rule totals.
        /// </summary>
        private readonly IConstantsService constantsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateCompatibilityService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger to use.</param>
        /// <param name="constantsService">The interface for accessing constants</param>        
        public TemplateCompatibilityService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IConstantsService constantsService)
            : base(eventAggregator, logger)
        {
            this.constantsService = constantsService;
        }

        /// <summary>Verifies if 2 templates are compatible</summary>
        /// <param name="existingExperiment">The existing experiment.</param>
        /// <param name="newExperiment">The new experiment.</param>
        /// <returns> True if Compatible, False otherwise</returns>
        /// <visible>External</visible>
        public bool IsTemplateCompatible(Experiment existingExperiment, Experiment newExperiment)
        {
            // verify carrier
            var existingRunProfile = existingExperiment.RunProfile;
            var newRunProfile = newExperiment.RunProfile;

            // All checks use != on the property values, so the result depends on how each type
            // defines equality; with reference types, two separately built but identical carriers
            // would count as different.
            if (existingRunProfile.Carrier != newRunProfile.Carrier)
            {
                return false;
            }

            // verify volume
            if (existingRunProfile.ReactionVolume != newRunProfile.ReactionVolume)
            {
                return false;
            }

            // verify the number of phases
            if (existingRunProfile.RunPhases.Count != newRunProfile.RunPhases.Count)
            {
                return false;
            }

            // verify phases
            for (var phase = 0; phase < existingRunProfile.RunPhases.Count; phase++)
            {
                // Phases are compared by position, so the same phases in a different order are
                // incompatible; this type check must come first because the parameter comparer
                // casts both phases to the type of the existing one.
                if (existingRunProfile.RunPhases[phase].PhaseTypesType != newRunProfile.RunPhases[phase].PhaseTypesType)
                {
                    return false;
                }

                // verify each parameter of the run phase
                var runPhaseParameterCompatible = VerifyRunPhaseParameterCompatibility(existingRunProfile.RunPhases[phase], newRunProfile.RunPhases[phase]);
                if (!runPhaseParameterCompatible)
                {
                    return false;
                }
            }

            // verify autogain temperature
            if (existingRunProfile.AutogainTemperature != newRunProfile.AutogainTemperature)
            {
                return false;
            }

            // veryify autogain timepoint
            if (existingRunProfile.AutogainTimepoint != newRunProfile.AutogainTimepoint)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Dispatches on the existing phase's type; the caller has already ensured the new phase
        /// reports the same type, which is what makes the paired casts below line up.
        /// </summary>
        private bool VerifyRunPhaseParameterCompatibility(IRunPhase existingRunPhase, IRunPhase newRunPhase)
        {
            // verify phase parameters based on the type
            switch (existingRunPhase.PhaseTypesType)
            {
                // These are direct casts, so a phase whose PhaseTypesType says Hold but whose
                // object is not a Hold throws InvalidCastException instead of returning false.
                case RunPhaseTypes.Hold:
                {
                    var existingRunPhaseHold = (Hold)existingRunPhase;
                    var newRunPhaseHold = (Hold)newRunPhase;

                    return VerifyHoldPhaseCompatibility(existingRunPhaseHold, newRunPhaseHold);
                }

                case RunPhaseTypes.Melt:
                {
                    var existingRunPhaseMelt = (Melt)existingRunPhase;
                    var newRunPhaseMelt = (Melt)newRunPhase;

                    return VerifyMeltPhaseCompatibility(existingRunPhaseMelt, newRunPhaseMelt);
                }

                case RunPhaseTypes.Cycling:
                {
                    var existingRunPhaseCycling = (Cycling)existingRunPhase;
                    var newRunPhaseCycling = (Cycling)newRunPhase;

                    return VerifyCyclingPhaseCompatibility(existingRunPhaseCycling, newRunPhaseCycling);
                }
            }

            // Any phase type other than Hold, Melt or Cycling has no parameters compared and
            // counts as compatible.
            return true;
        }

        private bool VerifyHoldPhaseCompatibility(Hold existingRunPhaseHold, Hold newRunPhaseHold)
        {
            // compare temperature
            if (existingRunPhaseHold.Temperature != newRunPhaseHold.Temperature)
            {
                return false;
            }

            // compare duration
            if (existingRunPhaseHold.Duration != newRunPhaseHold.Duration)
            {
                return false;
            }

            return true;
        }

        private bool VerifyMeltPhaseCompatibility(Melt existingRunPhaseMelt, Melt newRunPhaseMelt)
        {
            // compare start temperature
            if (existingRunPhaseMelt.StartTemperature != newRunPhaseMelt.StartTemperature)
            {
                return false;
            }

            // compare end temperature
            if (existingRunPhaseMelt.EndTemperature != newRunPhaseMelt.EndTemperature)
            {
                return false;
            }

            // compare temperature delta
            if (existingRunPhaseMelt.TemperatureDelta != newRunPhaseMelt.TemperatureDelta)
            {
                return false;
            }

            // compare hold for
            if (existingRunPhaseMelt.HoldFor != newRunPhaseMelt.HoldFor)
            {
                return false;
            }

            // compare melt type
            if (existingRunPhaseMelt.MeltType != newRunPhaseMelt.MeltType)
            {
                return false;
            }

            // Scalar melt settings are checked first; acquisitions are only compared once all of
            // them match.
            return VerifyMeltAcquisitionsCompatible(existingRunPhaseMelt, newRunPhaseMelt);
        }

        /// <summary>
        /// Compares melt acquisitions by channel rather than by position. For each channel present
        /// in both lists, both gain settings must be MeltGainSettings with equal MaxFluorescence
        /// and GainMethod; channels present in only one list are not compared.
        /// </summary>
        private static bool VerifyMeltAcquisitionsCompatible(Melt existingRunPhaseMelt, Melt newRunPhaseMelt)
        {
            // acquisitions must match, although the order does not have to be the same
            var existingRunPhaseAcquisitions = existingRunPhaseMelt.Acquisitions;
            var newRunPhaseAcquisitions = newRunPhaseMelt.Acquisitions;

            var hasIRDY = false;
            var hasIRRY = false;

            // If either side has no acquisitions the melts are treated as compatible, which also
            // skips the channel-name check at the end.
            if (existingRunPhaseAcquisitions.Count == 0 || newRunPhaseAcquisitions.Count == 0)
            {
                return true;
            }

            // Both flag loops look for a channel named "IRDY", one in the existing list and one in
            // the new list; the final result requires the two flags to agree.
            foreach (var acquisition in existingRunPhaseAcquisitions)
            {
                if (acquisition.Channel.Name == "IRDY")
                {
                    hasIRDY = true;
                    break;
                }
            }

            foreach (var acquisition in newRunPhaseAcquisitions)
            {
                if (acquisition.Channel.Name == "IRDY")
                {
                    hasIRRY = true;
                    break;
                }
            }

            // Every pairing of new and existing acquisitions is visited, so a channel that repeats
            // on either side is checked against each of its counterparts.
            foreach (var newAcquisition in newRunPhaseAcquisitions)
            {
                var newMeltGainSettings = newAcquisition.GainSettings as MeltGainSettings;
                foreach (var existingAcquisition in existingRunPhaseAcquisitions)
                {
                    if (!existingAcquisition.Channel.Equals(newAcquisition.Channel)) continue;

                    var oldMeltGainSettings = existingAcquisition.GainSettings as MeltGainSettings;
                    // A matching channel whose gain settings are not melt gain settings on either
                    // side makes the whole melt incompatible.
                    if (newMeltGainSettings == null || oldMeltGainSettings == null)
                    {
                        return false;
                    }

                    if (newMeltGainSettings.MaxFluorescence != oldMeltGainSettings.MaxFluorescence
                        || newMeltGainSettings.GainMethod != oldMeltGainSettings.GainMethod)
                    {
                        return false;
                    }
                }
            }

            // Example: existing acquisitions on IRDY and FAM with new acquisitions on FAM only,
            // with all gain settings matching, gives true versus false here, so the melts are
            // incompatible.
            return hasIRDY == hasIRRY;
        }

        private bool VerifyCyclingPhaseCompatibility(Cycling existingRunPhaseCycling, Cycling newRunPhaseCycling)
        {
            // verify repetition count
            if (existingRunPhaseCycling.RepetitionCount != newRunPhaseCycling.RepetitionCount)
            {
                return false;
            }

            // verify amount of cycle steps
            if (existingRunPhaseCycling.CycleSteps.Count != newRunPhaseCycling.CycleSteps.Count)
            {
                return false;
            }

            // Steps are compared by index, so steps that hold the same values in a different order
            // are incompatible; the equal-count check above keeps both indexers in range.
            for (var i = 0; i < existingRunPhaseCycling.CycleSteps.Count; i++)
            {
                // verify duration
                if (existingRunPhaseCycling.CycleSteps[i].Duration != newRunPhaseCycling.CycleSteps[i].Duration)
                {
                    return false;
                }

                // verify temperature
                if (existingRunPhaseCycling.CycleSteps[i].Temperature != newRunPhaseCycling.CycleSteps[i].Temperature)
                {
                    return false;
                }

                // verify tdhw
                if (existingRunPhaseCycling.CycleSteps[i].TouchdownTemperatureDelta != newRunPhaseCycling.CycleSteps[i].TouchdownTemperatureDelta)
                {
                    return false;
                }

                // verify ldhw duration delta
                if (existingRunPhaseCycling.CycleSteps[i].LongRangeDurationDelta != newRunPhaseCycling.CycleSteps[i].LongRangeDurationDelta)
                {
                    return false;
                }

                // verify ldhw cyclic amount
                if (existingRunPhaseCycling.CycleSteps[i].LongRangeCycleAmount != newRunPhaseCycling.CycleSteps[i].LongRangeCycleAmount)
                {
                    return false;
                }

                // verify tdhw cyclic amount
                if (existingRunPhaseCycling.CycleSteps[i].TouchdownCycleAmount != newRunPhaseCycling.CycleSteps[i].TouchdownCycleAmount)
                {
                    return false;
                }

                // verify gain acquisition        
                if (!VerifyCyleStepAcquisitionsCompatible(existingRunPhaseCycling.CycleSteps[i], newRunPhaseCycling.CycleSteps[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Any channel appearing in both steps must have equivalent gain settings; channels that
        /// appear in only one step are ignored, so a step that adds or drops a channel can still be
        /// compatible.
        /// </summary>
        private bool VerifyCyleStepAcquisitionsCompatible(CycleStep existingRunPhaseCycleStep, CycleStep newRunPhaseCycleStep)
        {
            // Only the existing side is materialized with ToList, because it is re-enumerated once
            // for every new acquisition.
            var existingAcquisitions = existingRunPhaseCycleStep.Acquisitions.ToList();
            var newAcquisitions = newRunPhaseCycleStep.Acquisitions;

            foreach (var newAcquisition in newAcquisitions)
            {
                foreach (var existingAcquisition in existingAcquisitions)
                {
                    if (newAcquisition.Channel.Equals(existingAcquisition.Channel) && !AreGainSettingsEquivalent(newAcquisition.GainSettings, existingAcquisition.GainSettings))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Equivalence requires equal GainMethod first. After that, two fixed settings must have
        /// equal GainValue and two auto settings must have equal min/max gain and min/max
        /// fluorescence. Any other pairing, such as one fixed and one auto or a settings type that
        /// is neither, counts as equivalent.
        /// </summary>
        private bool AreGainSettingsEquivalent(AbstractGainSettings settingsA, AbstractGainSettings settingsB)
        {
            // must have the same Gain setting type
            if (settingsA.GainMethod != settingsB.GainMethod)
            {
                return false;
            }

            // The as-casts give null for non-matching types, so which branch runs depends on the
            // runtime types and not only on GainMethod.
            var fixedSettingsA = settingsA as FixedGainSettings;
            var fixedSettingsB = settingsB as FixedGainSettings;
            var autoSettingsA = settingsA as AutoGainSettings;
            var autoSettingsB = settingsB as AutoGainSettings;

            // detect fixed gain match
            if (fixedSettingsA != null && fixedSettingsB != null)
            {
                // Two fixed settings with different gain values fall through to the final false.
                if (fixedSettingsA.GainValue == fixedSettingsB.GainValue)
                {
                    return true;
                }
            }
            else
            {
                // detect autogain settings match
                if (autoSettingsA != null && autoSettingsB != null)
                {
                    // For example, auto settings with MinGain 1 and MaxGain 10 against MinGain 1
                    // and MaxGain 12 fail here and reach the final false.
                    if (autoSettingsA.MinGain == autoSettingsB.MinGain &&
                        autoSettingsA.MaxGain == autoSettingsB.MaxGain &&
                        autoSettingsA.MinFluorescence == autoSettingsB.MinFluorescence &&
                        autoSettingsA.MaxFluorescence == autoSettingsB.MaxFluorescence)
                    {
                        return true;
                    }
                }
                else return true;
            }

            return false; // all previous settings have to match
        }

        /// <summary>Verifies if 2 templates do not exceed the Max Number Of Rules For Targets</summary>
        /// <param name="existingExperiment">The existing experiment.</param>
        /// <param name="newExperiment">The new experiment.</param>
        /// <returns> True if Compatible, False otherwise</returns>
        /// <visible>External</visible>
        public bool IsMaxNumberOfRulesInTemplatesCompatible(Experiment existingExperiment, Experiment newExperiment)
        {
            // the number of rules of ExistingTemplate + NewTemplate should be <= MaxTargetAssayRules
            if (!existingExperiment.Analyses.Any() || !newExperiment.Analyses.Any())
            {
                // An experiment with no analyses adds no rules, so the pair is accepted without
                // consulting the limit.
                return true;
            }

            // Only the first analysis of each experiment is read, and it is hard-cast to
            // TargetDetectionAnalysis, so a first analysis of any other type throws.
            var existingAnalysis = (TargetDetectionAnalysis)existingExperiment.Analyses.First();
            var newAnalysis = (TargetDetectionAnalysis)newExperiment.Analyses.First();

            // Assays
            var assayRulesExisting = existingAnalysis.TargetDetectionSettings.AssayRules;
            var assayRulesNew = newAnalysis.TargetDetectionSettings.AssayRules;

            // The limit applies to the combined total. Example: with a limit of 10, 6 existing
            // plus 5 new assay rules gives 11 and fails, while 6 plus 4 passes.
            if (assayRulesExisting.Count + assayRulesNew.Count > constantsService.MaxTargetAssayRules)
            {
                return false;
            }

            // Targets
            var targetRulesExisting = existingAnalysis.TargetDetectionSettings.TargetRules;
            var targetRulesNew = newAnalysis.TargetDetectionSettings.TargetRules;

            // Target rules are checked against the same MaxTargetAssayRules limit as the assay
            // rules, separately rather than summed with them.
            if (targetRulesExisting.Count + targetRulesNew.Count > constantsService.MaxTargetAssayRules)
            {
                return false;
            }

            return true;
        }
    }
}
