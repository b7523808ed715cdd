/*
 * Checks the normalization settings against the run's cycle count and attaches every failure to
 * the settings object through SetExternalValidationResult, keyed by this service. Each group of
 * checks runs only when its option is switched on: cycle cropping, the dynamic tube options and
 * removal of non-amplified curves. When both crop bounds are valid, the cycle count used by the
 * later checks is narrowed to the cropped window, so the crop checks must stay first. The returned
 * set holds only the settings object, not the messages.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    using System.Collections.Generic;
    using System.Globalization;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;

    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.TargetDetectionPlugin.Resources;

    /// <summary>
    /// Service that validates the Normalization Settings.
    /// </summary>
    public class NormalizationSettingsValidationService : ServiceBase, INormalizationSettingsValidationService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NormalizationSettingsValidationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">Event aggregator instance.</param>
        /// <param name="logger">Logger instance.</param>
        public NormalizationSettingsValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Validates the <see cref="NormalizationSettings"/>.
        /// </summary>
        /// <param name="normalizationSettings">Normalization Settings.</param>
        /// <param name="countCycles">Count of cycles in run.</param>
        /// <returns>List of validations results.</returns>
        public HashSet<ValidationBase> Validate(NormalizationSettings normalizationSettings, int countCycles)
        {
            // The returned set holds just the settings object; messages are collected in vRes and
            // attached to it at the end.
            var validationResults = new HashSet<ValidationBase> { normalizationSettings };
            var vRes = new ValidationResults();

            if (normalizationSettings.AreCropCycleOptionsEnabled)
            {
                // Keeps the start cycle only when it passes its check; it stays null otherwise,
                // and the cycle count is then not narrowed.
                int? cropEnd = null;

                // The start cycle must lie in 1 to countCycles inclusive, e.g. 1..40 for a
                // 40-cycle run.
                if (normalizationSettings.CropFromStart == null || normalizationSettings.CropFromStart < 1 || normalizationSettings.CropFromStart > countCycles)
                {
                    var validationResult = new ValidationResult(
                        StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_AnalysisParameters_ValueOutsideCycles),
                        normalizationSettings,
                        null,
                        null,
                        null);
                    vRes.AddResult(validationResult);
                }
                else
                {
                    cropEnd = normalizationSettings.CropFromStart;
                }

                // The end cycle must lie in 1 to countCycles and be greater than the start plus 3,
                // e.g. start 5 needs an end of 9 or more. With a null start the lifted comparison
                // with CropFromStart + 3 is false, so only the other bounds apply.
                if (normalizationSettings.CropToEnd == null || normalizationSettings.CropToEnd < 1 || normalizationSettings.CropToEnd <= normalizationSettings.CropFromStart + 3 || normalizationSettings.CropToEnd > countCycles)
                {
                    // CropToEnd must at least be 4 cycles after CropFromStart
                    var validationResult = new ValidationResult(
                        StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_AnalysisParameters_Normalization_InvalidCropToEnd),
                        normalizationSettings,
                        null,
                        null,
                        null);
                    vRes.AddResult(validationResult);
                }
                else if (cropEnd != null)
                {
                    // Narrows the bound for all later checks to the window length, e.g. start 5
                    // and end 30 give 25, so a takeoff point of 28 then fails; this happens only
                    // when both crop checks passed.
                    countCycles = (normalizationSettings.CropToEnd - cropEnd).Value;
                }
            }

            // These checks use countCycles, which is the cropped window length if the crop step
            // narrowed it above.
            if (normalizationSettings.UseDynamicTube)
            {
                // Unlike the other cycle values, the start cycle here may be 0, and it is checked
                // only when UseIgnoreFirst is set.
                if (normalizationSettings.UseIgnoreFirst && (normalizationSettings.StartNormalizationFromCycle == null || normalizationSettings.StartNormalizationFromCycle < 0 || normalizationSettings.StartNormalizationFromCycle > countCycles))
                {
                    var validationResult = new ValidationResult(
                        StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_AnalysisParameters_ValueOutsideCycles),
                        normalizationSettings,
                        null,
                        null,
                        null);
                    vRes.AddResult(validationResult);
                }

                if (normalizationSettings.IsTakeOffPointAdjustmentEnabled)
                {
                    // The minimum takeoff point must lie in 1 to countCycles inclusive.
                    if (normalizationSettings.MinTakeoffPoint == null || normalizationSettings.MinTakeoffPoint < 1 || normalizationSettings.MinTakeoffPoint > countCycles)
                    {
                        var validationResult = new ValidationResult(
                            StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_AnalysisParameters_ValueOutsideCycles),
                            normalizationSettings,
                            null,
                            null,
                            null);
                        vRes.AddResult(validationResult);
                    }

                    // The set value must be greater than the minimum takeoff point and within 1 to
                    // countCycles, e.g. minimum 10 and 25 cycles allow 11..25; a null minimum
                    // makes that comparison false, so only the range applies.
                    if (normalizationSettings.TakeoffSetValue == null || normalizationSettings.TakeoffSetValue < 1 || normalizationSettings.TakeoffSetValue <= normalizationSettings.MinTakeoffPoint || normalizationSettings.TakeoffSetValue > countCycles)
                    {
                        var validationResult = new ValidationResult(
                            StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_AnalysisParameters_Normalization_InvalidUseTakeOffCycle),
                            normalizationSettings,
                            null,
                            null,
                            null);
                        vRes.AddResult(validationResult);
                    }
                }
            }

            if (normalizationSettings.RemoveNonAmplifiedCurves)
            {
                // The fluorescence-change threshold must lie in 0 to 0.3 inclusive; this bound
                // does not depend on the cycle count.
                if (normalizationSettings.NTCThreshold == null || normalizationSettings.NTCThreshold < 0 || normalizationSettings.NTCThreshold > 0.3)
                {
                    var validationResult = new ValidationResult(
                        StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_AnalysisParameters_Normalization_InvalidFluorescenceChange),
                        normalizationSettings,
                        null,
                        null,
                        null);
                    vRes.AddResult(validationResult);
                }

                // The reaction efficiency threshold must lie in -1 to 1 inclusive.
                if (normalizationSettings.ReactionEfficiencyThreshold == null || normalizationSettings.ReactionEfficiencyThreshold < -1 || normalizationSettings.ReactionEfficiencyThreshold > 1)
                {
                    var validationResult = new ValidationResult(
                        StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_AnalysisParameters_Normalization_InvalidReactionEfficiency),
                        normalizationSettings,
                        null,
                        null,
                        null);
                    vRes.AddResult(validationResult);
                }
            }

            // Every failed check above adds its own entry, so one call can attach several
            // messages; null is passed when none failed.
            normalizationSettings.SetExternalValidationResult(this, vRes.Count > 0 ? vRes : null);
            
            return validationResults;
        }
    }
}
