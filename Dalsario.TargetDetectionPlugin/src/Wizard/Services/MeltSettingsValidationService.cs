/*
 * Checks the melt settings and attaches any failures to the settings object itself through
 * SetExternalValidationResult, keyed by this service. The thresholds are checked only when melt
 * peaks are to be determined; each missing threshold adds its own message, and both use the same
 * empty-value text. The returned set holds just the settings object, not the messages, which the
 * caller reads from that object.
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
    /// Service that validates the Melt Settings.
    /// </summary>
    public class MeltSettingsValidationService : ServiceBase, IMeltSettingsValidationService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeltSettingsValidationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">Event aggregator instance.</param>
        /// <param name="logger">Logger instance.</param>
        public MeltSettingsValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Validates the <see cref="MeltSettings"/>.
        /// </summary>
        /// <param name="meltSettings">Melt settings to validate.</param>
        /// <returns>List of validations results.</returns>
        public HashSet<ValidationBase> Validate(MeltSettings meltSettings)
        {
            // The set returned to the caller holds only the settings object; the messages found
            // below are attached to that object, not placed in this set.
            var validationResults = new HashSet<ValidationBase> { meltSettings };

            var valRes = new ValidationResults();

            // With peak determination off, neither threshold is looked at, so the collection stays
            // empty and null is passed on at the end even if a threshold is missing.
            if (meltSettings.DetermineMeltPeaks)
            {
                // Determine MP Peaks
                if (meltSettings.MeltPeakThreshold == null)
                {
                    // Both thresholds share this message, so when both are missing the object gets
                    // two results with the same text.
                    ValidationResult validationResult = new ValidationResult(
                        StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_AnalysisParameters_InvalidEmptyValue),
                        meltSettings,
                        null,
                        null,
                        null);
                    valRes.AddResult(validationResult);
                }

                // Tm threshold
                if (meltSettings.MeltTemperatureThreshold == null)
                {
                    ValidationResult validationResult = new ValidationResult(
                        StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_AnalysisParameters_InvalidEmptyValue),
                        meltSettings,
                        null,
                        null,
                        null);
                    valRes.AddResult(validationResult);
                }
            }

            // Null is passed instead of an empty collection when no check failed, and this runs on
            // every call, whether the checks ran or not.
            meltSettings.SetExternalValidationResult(this, valRes.Count > 0 ? valRes : null);
        
            return validationResults;
        }
    }
}
