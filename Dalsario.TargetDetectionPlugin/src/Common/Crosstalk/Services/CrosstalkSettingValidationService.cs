/*
 * Checks the crosstalk settings for empty tube selections and records the outcome as external
 * validation results. A reference pair with no tubes is always an error. An NTC pair with no tubes
 * is an error only when the compensation limit is based on NTC. Each failing pair gets a result
 * set holding just its own error on the Tubes property, and each passing pair has its result
 * cleared with null. Every error is also gathered into one combined set on the settings object,
 * and that set is cleared when nothing failed.
 */
using System.Linq.Expressions;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// Service for validating crosstalk settings
    /// </summary>
    public class CrosstalkSettingValidationService : ServiceBase, ICrosstalkSettingValidationService
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CrosstalkSettingValidationService class
        /// </summary>
        /// <param name="eventAggregator">Event aggregator</param>
        /// <param name="logger">Logger</param>
        public CrosstalkSettingValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Validates crosstalk settings
        /// </summary>
        /// <param name="crosstalkSettings">Crosstalk settings to validate</param>
        [Tag("ServiceCall")]
        public void ValidateCrosstalkSettings(CrosstalkSettings crosstalkSettings)
        {
            // Collects every pair-level error so that the settings object carries all of them, not
            // just the last one.
            ValidationResults combinedValidationResults = new ValidationResults();

            foreach (CrosstalkTubesPair crosstalkTubesPair in crosstalkSettings.ReferenceTubesPairs)
            {
                // This check does not depend on the compensation limit, so an empty reference pair
                // fails under any setting.
                if (crosstalkTubesPair.Tubes.Count == 0)
                {
                    // The pair is the target and the Tubes property is the key, named through an
                    // expression rather than a string literal. The tag and the validator are left
                    // null.
                    ValidationResult validationResult = new ValidationResult(
                        Errors.CrosstalkSettingValidationService_NoReferenceTubesSelected,
                        crosstalkTubesPair,
                        PropertyHelper.GetPropertyName<CrosstalkTubesPair>(x => x.Tubes),
                        null,
                        null);

                    ValidationResults tubePairValidationResults = new ValidationResults();
                    tubePairValidationResults.AddResult(validationResult);
                    // The service passes itself along with the result set when setting it on the
                    // pair.
                    crosstalkTubesPair.SetExternalValidationResult(this, tubePairValidationResults);

                    // This is a workaround for Xceed's validation because 
                    // it is not possible to pass in a properties collection to the validate method
                    combinedValidationResults.AddResult(validationResult);
                }
                else
                {
                    // Passing null overwrites any error this service set on the pair in an earlier
                    // call, so a pair that has since gained tubes no longer shows one.
                    crosstalkTubesPair.SetExternalValidationResult(this, null);
                }
            }

            foreach (CrosstalkTubesPair crosstalkTubesPair in crosstalkSettings.NTCTubes)
            {
                // Under any compensation limit other than BasedOnNTC, an empty NTC pair passes and
                // falls through to the branch that clears its result.
                if (crosstalkSettings.CompensationLimit == CompensationLimit.BasedOnNTC &&
                    crosstalkTubesPair.Tubes.Count == 0)
                {
                    ValidationResult validationResult = new ValidationResult(
                        Errors.CrosstalkSettingValidationService_NoNTCTubesSelected,
                        crosstalkTubesPair,
                        PropertyHelper.GetPropertyName<CrosstalkTubesPair>(x => x.Tubes),
                        null,
                        null);

                    ValidationResults tubePairValidationResults = new ValidationResults();
                    tubePairValidationResults.AddResult(validationResult);
                    crosstalkTubesPair.SetExternalValidationResult(this, tubePairValidationResults);

                    // This is a workaround for Xceed's validation because 
                    // it is not possible to pass in a properties collection to the validate method
                    combinedValidationResults.AddResult(validationResult);
                }
                else
                {
                    // Reached both by non-empty pairs and by every pair when the limit is not
                    // BasedOnNTC.
                    crosstalkTubesPair.SetExternalValidationResult(this, null);
                }
            }

            // Example: two empty reference pairs plus one empty NTC pair under BasedOnNTC give a
            // combined set with three results. With no failures the count is 0, so null is passed
            // and any earlier settings-level result is cleared.
            crosstalkSettings.SetExternalValidationResult(this,
                combinedValidationResults.Count == 0 ? null : combinedValidationResults);

        }

        #endregion Methods
    }
}
