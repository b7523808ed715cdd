/*
 * Reads and writes the per-target analysis parameters of the target detection wizard. The values
 * live in the Analysis maps keyed by Target: NormalizationSettings, MeltSettings,
 * FluorescenceThreshold and LeftThreshold. The getters return a neutral value for a null target:
 * null, false, Filter.None or a new settings object. For any other target they index the maps
 * directly, so the target must already have entries. Most setters write the value, revalidate
 * through TargetDetectionSettingsValidationService, publish a property update and then raise a
 * validation-changed event with the result. InitializeAnalysisParameters fills TargetsSourceId and
 * calls AddAnalysisParameters for each experiment target.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Controller
{
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Practices.ObjectBuilder2;

    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.Common.Events;
    using Dalsario.TargetDetectionPlugin.Wizard.Events;

    public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController
    {
        /// <summary>
        /// Collects the targets whose own check fails or whose normalization or melt settings fail
        /// validation. Because the checks form an else-if chain, a target is added at most once
        /// even when several checks fail. Settings are looked up only when their key exists, so a
        /// target with no entries is judged on target.IsValid alone. A null Experiment or a null or
        /// empty target list gives an empty list.
        /// </summary>
        public IList<Target> GetTargetsWithInvalidAnalysisParameters()
        {
            var invalidAnalysisTargets = new List<Target>();
            if (Experiment != null)
            {
                var allTargets = Experiment.Targets;
                if (allTargets != null && allTargets.Count > 0)
                {
                    foreach (var target in allTargets)
                    {
                        // The target's own check comes first, and its settings are examined only
                        // if it passes.
                        if (!target.IsValid())
                        {
                            invalidAnalysisTargets.Add(target);
                        }
                        else if (Analysis.NormalizationSettings.ContainsKey(target) && !Analysis.NormalizationSettings[target].IsValid())
                        {
                            invalidAnalysisTargets.Add(target);
                        }
                        else if (Analysis.MeltSettings.ContainsKey(target) && !Analysis.MeltSettings[target].IsValid())
                        {
                            invalidAnalysisTargets.Add(target);
                        }
                    }
                }
            }

            return invalidAnalysisTargets;
        }

        /// <summary>
        /// Returns the stored settings object itself, since these settings are classes. Changes
        /// made through it bypass the setters below and raise no validation or update events. For a
        /// null target the result is a new object that is not stored in Analysis, so edits to it
        /// are lost.
        /// </summary>
        public Dalsario.AnalysisLibrary.DataTypes.Compatibility.NormalizationSettings GetNormalizationSettings(Target target)
        {
            if (target == null)
            {
                return new Dalsario.AnalysisLibrary.DataTypes.Compatibility.NormalizationSettings();
            }

            // Indexed without a key check, so the target must already have a normalization entry.
            return Analysis.NormalizationSettings[target];
        }

        /// <summary>
        /// Works like GetNormalizationSettings: the stored melt object is returned for a real
        /// target, and a detached new one for null.
        /// </summary>
        public Dalsario.AnalysisLibrary.DataTypes.Compatibility.MeltSettings GetMeltSettings(Target target)
        {
            if (target == null)
            {
                return new Dalsario.AnalysisLibrary.DataTypes.Compatibility.MeltSettings();
            }

            return Analysis.MeltSettings[target];
        }

        public bool IsMeltPeakAnalysisEnabled(Target target)
        {
            if (target == null)
            {
                return false;
            }

            // TargetsSourceId is filled by InitializeAnalysisParameters and is indexed without
            // a key check, so that must run first. A null or empty mapped melt name means melt
            // peak analysis is off for this target.
            return !string.IsNullOrEmpty(this.TargetsSourceId[target]);
        }

        /// <summary>
        /// This getter and the next three read the target's MeltSettings entry without a key check.
        /// A null target gives null or false instead of a lookup.
        /// </summary>
        public double? GetTmThreshold(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.MeltSettings[target].MeltTemperatureThreshold;
        }

        public double? GetPeakThreshold(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.MeltSettings[target].MeltPeakThreshold;
        }

        public bool IsDetermineMeltPeak(Target target)
        {
            if (target == null)
            {
                return false;
            }

            return Analysis.MeltSettings[target].DetermineMeltPeaks;
        }

        public bool IsFlipSign(Target target)
        {
            if (target == null)
            {
                return false;
            }

            return Analysis.MeltSettings[target].MeltFlipSigns;
        }

        /// <summary>
        /// The normalization getters from here to IsRemoveNonAmplifiedCurve read the target's
        /// NormalizationSettings entry, and their names differ from the fields. For example,
        /// GetUsedTakeOffCycle reads TakeoffSetValue and GetTakeOffPointLimit reads
        /// MinTakeoffPoint.
        /// </summary>
        public double? GetUsedTakeOffCycle(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.NormalizationSettings[target].TakeoffSetValue;
        }

        public double? GetTakeOffPointLimit(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.NormalizationSettings[target].MinTakeoffPoint;
        }

        public bool IsAdjustTakeOffPoints(Target target)
        {
            if (target == null)
            {
                return false;
            }

            return Analysis.NormalizationSettings[target].IsTakeOffPointAdjustmentEnabled;
        }

        public bool IsIgnoreFirstCycles(Target target)
        {
            if (target == null)
            {
                return false;
            }

            return Analysis.NormalizationSettings[target].UseIgnoreFirst;
        }

        /// <summary>
        /// Reads StartNormalizationFromCycle, which SetIsIgnoreFirstCycles sets to null when the
        /// option is turned off and to 0 when it is turned on.
        /// </summary>
        public int? GetIgnoreFirstCycles(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.NormalizationSettings[target].StartNormalizationFromCycle;
        }

        public bool IsNoiseSlopeCorrection(Target target)
        {
            if (target == null)
            {
                return false;
            }

            return Analysis.NormalizationSettings[target].UseSlopeCorrection;
        }

        public bool IsDynamicTube(Target target)
        {
            if (target == null)
            {
                return false;
            }

            return Analysis.NormalizationSettings[target].UseDynamicTube;
        }

        /// <summary>
        /// Crop bounds map as follows: "after" reads CropToEnd, and GetRemoveDataBeforeCycle reads
        /// CropFromStart.
        /// </summary>
        public int? GetRemoveDataAfterCycle(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.NormalizationSettings[target].CropToEnd;
        }

        public int? GetRemoveDataBeforeCycle(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.NormalizationSettings[target].CropFromStart;
        }

        /// <summary>
        /// Fluorescence change is stored as NTCThreshold, and reaction efficiency as
        /// ReactionEfficiencyThreshold.
        /// </summary>
        public double? GetFluorescenceChange(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.NormalizationSettings[target].NTCThreshold;
        }

        public double? GetReactionEff(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.NormalizationSettings[target].ReactionEfficiencyThreshold;
        }

        public bool IsCropCycles(Target target)
        {
            if (target == null)
            {
                return false;
            }

            return Analysis.NormalizationSettings[target].AreCropCycleOptionsEnabled;
        }

        public bool IsRemoveNonAmplifiedCurve(Target target)
        {
            if (target == null)
            {
                return false;
            }

            return Analysis.NormalizationSettings[target].RemoveNonAmplifiedCurves;
        }

        public Dalsario.AnalysisLibrary.DataTypes.Compatibility.Filter GetSelectedFilter(Target target)
        {
            if (target == null)
            {
                // A null target yields None, while GetDefaultNormalizationSettings sets
                // Light, so the null fallback differs from a newly added target's value.
                return Dalsario.AnalysisLibrary.DataTypes.Compatibility.Filter.None;
            }

            return Analysis.NormalizationSettings[target].Filter;
        }

        /// <summary>
        /// The Cq threshold is not part of NormalizationSettings; it lives in its own
        /// FluorescenceThreshold map keyed by target.
        /// </summary>
        public double? GetCqThreshold(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.FluorescenceThreshold[target];
        }

        /// <summary>
        /// Reads the separate LeftThreshold map, also without a key check.
        /// </summary>
        public double? GetLeftThreshold(Target target)
        {
            if (target == null)
            {
                return null;
            }

            return Analysis.LeftThreshold[target];
        }

        /// <summary>
        /// A null Experiment gives a new empty list; otherwise Experiment.Targets is returned as
        /// is.
        /// </summary>
        public IList<Target> GetAllTargets()
        {
            if (Experiment == null)
            {
                return new List<Target>();
            }

            return Experiment.Targets;
        }

        /// <summary>
        /// The melt setters validate only the melt settings object, with no repetition count. The
        /// order is write, validate, publish, raise, so listeners get the property update before
        /// the validation result.
        /// </summary>
        public void SetTmThreshold(Target target, double? value)
        {
            Analysis.MeltSettings[target].MeltTemperatureThreshold = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateMeltSettings(Analysis.MeltSettings[target]);
            this.PublishPropertyUpdate(Analysis.MeltSettings[target], "MeltTemperatureThreshold");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetPeakThreshold(Target target, double? value)
        {
            Analysis.MeltSettings[target].MeltPeakThreshold = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateMeltSettings(Analysis.MeltSettings[target]);
            this.PublishPropertyUpdate(Analysis.MeltSettings[target], "MeltPeakThreshold");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetIsDetermineMeltPeak(Target target, bool value)
        {
            Analysis.MeltSettings[target].DetermineMeltPeaks = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateMeltSettings(Analysis.MeltSettings[target]);
            this.PublishPropertyUpdate(Analysis.MeltSettings[target], "DetermineMeltPeaks");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        /// <summary>
        /// Flip sign is published without validation, so no validation-changed event follows this
        /// change.
        /// </summary>
        public void SetIsFlipSign(Target target, bool value)
        {
            Analysis.MeltSettings[target].MeltFlipSigns = value;
            this.PublishPropertyUpdate(Analysis.MeltSettings[target], "MeltFlipSigns");
        }

        /// <summary>
        /// The normalization setters also pass the target's repetition count from
        /// RunProfileInformationService to ValidateNormalizationSettings. The count is fetched
        /// again on every call.
        /// </summary>
        public void SetUsedTakeOffCycle(Target target, double? value)
        {
            Analysis.NormalizationSettings[target].TakeoffSetValue = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "TakeOffSetValue");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetTakeOffPointLimit(Target target, double? value)
        {
            Analysis.NormalizationSettings[target].MinTakeoffPoint = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "MinTakeOffPoint");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetIsAdjustTakeOffPoints(Target target, bool value)
        {
            Analysis.NormalizationSettings[target].IsTakeOffPointAdjustmentEnabled = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "IsTakeOffPointAdjustmentEnabled");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        /// <summary>
        /// Turning the option on or off triggers two rounds of updates. For
        /// SetIsIgnoreFirstCycles(t, true), UseIgnoreFirst becomes true and is validated against
        /// the old StartNormalizationFromCycle, then published and raised. SetIgnoreFirstCycles(t,
        /// 0) then stores 0 and raises a second update and validation event, and the last event
        /// reflects both changes.
        /// </summary>
        public void SetIsIgnoreFirstCycles(Target target, bool value)
        {
            Analysis.NormalizationSettings[target].UseIgnoreFirst = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "UseIgnoreFirst");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);

            // Off clears the cycle count to null, and on resets it to 0, whatever value it held
            // before.
            if (value == false)
            {
                this.SetIgnoreFirstCycles(target, null);
            }
            else
            {
                this.SetIgnoreFirstCycles(target, 0);
            }
        }

        /// <summary>
        /// Also called from SetIsIgnoreFirstCycles, so this runs after every toggle as well as on
        /// direct edits.
        /// </summary>
        public void SetIgnoreFirstCycles(Target target, int? value)
        {
            Analysis.NormalizationSettings[target].StartNormalizationFromCycle = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "StartNormalizationFromCycle");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        /// <summary>
        /// Slope correction is published without any validation step or validation-changed event.
        /// </summary>
        public void SetIsNoiseSlopeCorrection(Target target, bool value)
        {
            Analysis.NormalizationSettings[target].UseSlopeCorrection = value;
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "UseSlopeCorrection");
        }

        /// <summary>
        /// Follows the shared setter sequence: write, ValidateNormalizationSettings with the
        /// repetition count, publish, raise.
        /// </summary>
        public void SetIsDynamicTube(Target target, bool value)
        {
            Analysis.NormalizationSettings[target].UseDynamicTube = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "UseDynamicTube");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetRemoveDataAfterCycle(Target target, int? value)
        {
            Analysis.NormalizationSettings[target].CropToEnd = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "CropToEnd");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetRemoveDataBeforeCycle(Target target, int? value)
        {
            // CropFromStart is written before both validations run, so each of them sees the new
            // start cycle.
            Analysis.NormalizationSettings[target].CropFromStart = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));

            // update analysis validation state because CropFromStart is not binded anywhere directly
            this.TargetDetectionSettingsValidationService.ValidateAnalysis(Analysis, target, this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment)).ForEach((errorResult) =>
                {
                    // Appends each analysis-level result to the normalization results, so the
                    // single raised event carries both sets.
                    validationResult.Add(errorResult);
                });

            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "CropFromStart");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetFluorescenceChange(Target target, double? value)
        {
            Analysis.NormalizationSettings[target].NTCThreshold = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "NTCThreshold");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetReactionEff(Target target, double? value)
        {
            Analysis.NormalizationSettings[target].ReactionEfficiencyThreshold = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "ReactionEfficiencyThreshold");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetIsCropCycles(Target target, bool value)
        {
            // The flag is written before both validations, and their results are merged into one
            // list before the event is raised.
            Analysis.NormalizationSettings[target].AreCropCycleOptionsEnabled = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));

            // update analysis validation state because cycles range is not binded anywhere directly
            this.TargetDetectionSettingsValidationService.ValidateAnalysis(Analysis, target, this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment)).ForEach((errorResult) =>
            {
                // Adds each analysis-wide result for this target to the normalization result list.
                validationResult.Add(errorResult);
            });
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "AreCropCycleOptionsEnabled");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        public void SetIsRemoveNonAmplifiedCurve(Target target, bool value)
        {
            Analysis.NormalizationSettings[target].RemoveNonAmplifiedCurves = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(Analysis.NormalizationSettings[target], this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "RemoveNonAmplifiedCurves");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        /// <summary>
        /// The filter change is only published, with no validation and no validation-changed event.
        /// </summary>
        public void SetSelectedFilter(Target target, Dalsario.AnalysisLibrary.DataTypes.Compatibility.Filter value)
        {
            Analysis.NormalizationSettings[target].Filter = value;
            this.PublishPropertyUpdate(Analysis.NormalizationSettings[target], "Filter");
        }

        /// <summary>
        /// Writes the FluorescenceThreshold map and validates the whole analysis for this target.
        /// The published change names the Target itself as the changed object, with the property
        /// FluorescenceThreshold.
        /// </summary>
        public void SetCqThreshold(Target target, double? value)
        {
            Analysis.FluorescenceThreshold[target] = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateAnalysis(Analysis, target, this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(target, "FluorescenceThreshold");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        /// <summary>
        /// Mirrors SetCqThreshold for the LeftThreshold map, again publishing against the Target
        /// rather than a settings object.
        /// </summary>
        public void SetLeftThreshold(Target target, double? value)
        {
            Analysis.LeftThreshold[target] = value;

            var validationResult = this.TargetDetectionSettingsValidationService.ValidateAnalysis(Analysis, target, this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment));
            this.PublishPropertyUpdate(target, "LeftThreshold");
            this.RaiseAnalysisParametersValidationChangedEvent(validationResult);
        }

        /// <summary>
        /// Walks every target keyed in FluorescenceThreshold. NormalizationSettings is indexed
        /// without a check, so each such key must also have a normalization entry, while melt
        /// settings are checked only when present. Both branches publish a
        /// WizardAnalysisDataChangedEvent carrying an Updated change of IsReadyToProceedForStep on
        /// Analysis, tagged with UniqueId.
        /// </summary>
        private void UpdateAnalysisParametersStepValidation()
        {
            // Copies the keys into a list before the Any check, so the check runs over a snapshot
            // of the keys.
            var targets = this.Analysis.FluorescenceThreshold.Keys.ToList();
            if (targets.Any(t => !t.IsValid() || !Analysis.NormalizationSettings[t].IsValid() || (Analysis.MeltSettings.ContainsKey(t) && !Analysis.MeltSettings[t].IsValid())))
            {
                this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(new List<ChangedObject>() { new ChangedObject(Analysis, DataChangedOperation.Updated, "IsReadyToProceedForStep") }, UniqueId));
            }
            else
            {
                this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(new List<ChangedObject>() { new ChangedObject(Analysis, DataChangedOperation.Updated, "IsReadyToProceedForStep") }, UniqueId));
            }
        }

        /// <summary>
        /// Differs from a plain new MeltSettings only in MeltFlipSigns being true. The null-target
        /// fallback in GetMeltSettings is a plain new object and does not get this value.
        /// </summary>
        private static Dalsario.AnalysisLibrary.DataTypes.Compatibility.MeltSettings GetDefaultMeltSettings()
        {
            var meltSetting = new Dalsario.AnalysisLibrary.DataTypes.Compatibility.MeltSettings();
            meltSetting.MeltFlipSigns = true;
            return meltSetting;
        }

        /// <summary>
        /// CropFromStart starts at 1 and CropToEnd takes the caller's cropTo, which may be null.
        /// Dynamic tube is on, NTCThreshold, ReactionEfficiencyThreshold and
        /// StartNormalizationFromCycle start at 0, and the two take-off values are 15 and 20.
        /// </summary>
        private static Dalsario.AnalysisLibrary.DataTypes.Compatibility.NormalizationSettings GetDefaultNormalizationSettings(int? cropTo)
        {
            var normSettings = new Dalsario.AnalysisLibrary.DataTypes.Compatibility.NormalizationSettings();
            normSettings.CropFromStart = 1;
            normSettings.CropToEnd = cropTo;
            normSettings.UseDynamicTube = true;
            normSettings.Filter = Dalsario.AnalysisLibrary.DataTypes.Compatibility.Filter.Light;
            normSettings.NTCThreshold = 0;
            normSettings.ReactionEfficiencyThreshold = 0;
            normSettings.StartNormalizationFromCycle = 0;
            normSettings.MinTakeoffPoint = 15;
            normSettings.TakeoffSetValue = 20;
            return normSettings;
        }

        /// <summary>
        /// If Experiment is null, GetAllTargets returns an empty list and no parameters are added.
        /// </summary>
        private void InitializeAnalysisParameters()
        {
            this.TargetsSourceId = this.MappedTargetService.GetMappedMeltTargets(this.Experiment);
            var targets = this.GetAllTargets();
            foreach (var target in targets)
            {
                // The same per-target repetition count that the normalization setters later pass
                // to validation is handed to AddAnalysisParameters here.
                var repCount = this.RunProfileInformationService.GetRepetitionCount(target, this.Experiment);
                this.AddAnalysisParameters(target, repCount);
            }
        }
    }
}
