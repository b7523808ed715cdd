/*
 * Checks crosstalk settings for tube pairs that have no tubes selected, and attaches the errors
 * found to each failing pair and to the settings object as a whole. Reference tube pairs are
 * always checked, while NTC tube pairs are checked only when the compensation limit is based on
 * NTCs. Each pair receives its own external result keyed to this service, and the settings receive
 * the errors from both loops together, or null when there are none.
 */
namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Resources;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using ObjectModel;
    using ObjectModel.DataTypes;
    using ObjectModel.Enums;

    /// <summary>
    /// CrosstalkSettingValidationService is used for validating crosstalk settings.
    /// </summary>
    public class CrosstalkSettingValidationService : ServiceBase, ICrosstalkSettingValidationService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkSettingValidationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">Event aggregator object.</param>
        /// <param name="logger">Logger.</param>
        public CrosstalkSettingValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// This method validates the crosstalk setting.
        /// </summary>
        /// <param name="crosstalkSettings">Crosstalk settings object.</param>
        [Tag("ServiceCall")]
        public void ValidateCrosstalkSettings(CrosstalkSettings crosstalkSettings)
        {
            // Collects the errors from both loops, so the settings object gets the combined result
            // at the end.
            var validationResults = new ValidationResults();

            // Every reference pair gets a result on each call: an error set when its Tubes list is
            // empty, or null otherwise.
            foreach (var referenceTubesPair in crosstalkSettings.ReferenceTubesPairs)
            {
                // An empty Tubes list means no reference tubes were chosen for this crosstalk
                // pair, so there is nothing to compute the compensation from.
                if (referenceTubesPair.Tubes.Count == 0)
                {
                    var validationError = new ValidationResult(
                       Errors.CrosstalkSettingValidationService_NoReferenceTubesSelected,
                       referenceTubesPair,
                       PropertyHelper.GetPropertyName<CrosstalkTubesPair>(x => x.Tubes),
                       null,
                       null);

                    // A new single-entry result set is built so the pair is given only its own
                    // error, not the errors of the other pairs.
                    var validationResults1 = new ValidationResults();
                    validationResults1.AddResult(validationError);
                    referenceTubesPair.SetExternalValidationResult(this, validationResults1);

                    // The same error object is added to the overall collection as well, so it
                    // shows up on both the pair and the settings.
                    validationResults.AddResult(validationError);
                }
                else
                {
                    // A valid pair is given null instead of an error set.
                    referenceTubesPair.SetExternalValidationResult(this, null);
                }
            }

            foreach (var ntcTube in crosstalkSettings.NTCTubes)
            {
                // Empty NTC selections count as errors only under BasedOnNTC. For example, with
                // the Automatically limit and an NTC pair that has 0 tubes, the condition is false
                // and the pair goes to the else branch and gets null.
                if (crosstalkSettings.CompensationLimit == CompensationLimit.BasedOnNTC && ntcTube.Tubes.Count == 0)
                {
                    var validationError = new ValidationResult(
                       Errors.CrosstalkSettingValidationService_NoNTCTubesSelected,
                       ntcTube,
                       PropertyHelper.GetPropertyName<CrosstalkTubesPair>(x => x.Tubes),
                       null,
                       null);

                    var validationResults1 = new ValidationResults();
                    validationResults1.AddResult(validationError);
                    ntcTube.SetExternalValidationResult(this, validationResults1);

                    validationResults.AddResult(validationError);
                }
                else
                {
                    ntcTube.SetExternalValidationResult(this, null);
                }
            }

            // The settings are given null when no pair failed, and otherwise the errors from both
            // loops together.
            crosstalkSettings.SetExternalValidationResult(this, validationResults.Count == 0 ? null : validationResults);
        }
    }
}
