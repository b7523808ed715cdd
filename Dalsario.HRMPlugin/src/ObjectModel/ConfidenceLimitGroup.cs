/*
 * Holds a nullable confidence limit for one target, starting at 90, and checks that the limit is
 * set and lies between 0 and 100 inclusive. Each accepted change to ConfidenceLimit raises a
 * change notification and then reruns validation through ComplexValidation. ComplexValidation
 * fills a fresh results set from the required check and then the range check, and hands it to
 * SetExternalValidationResult. Messages are keyed by the property name and deduplicated, so at
 * most one message is kept per key.
 */
using System;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Ralsatra.ApplicationFramework.Foundation.Utility;

namespace Dalsario.HRMPlugin.ObjectModel
{
    /// <summary>
    /// The group of confidences limit.
    /// </summary>
    [Serializable]
    public class ConfidenceLimitGroup : ObjectModelBase
    {
        #region Fields

        private const Double DefaultConfidenceLimit = 90.0;

        private const Double MaximumConfidenceLimit = 100.0;

        private const Double MinimumConfidenceLimit = 0.0;

        /// <summary>
        /// Null is accepted here; validation reports it as a missing value instead of the setter
        /// rejecting it.
        /// </summary>
        private Double? _confidenceLimit;

        private Target target;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfidenceLimitGroup"/> class.
        /// </summary>
        /// <param name="target">The target.</param>
        public ConfidenceLimitGroup(Target target)
        {
            this.target = target;
            this._confidenceLimit = DefaultConfidenceLimit;
        }

        #endregion

        #region Properties Region

        /// <summary>
        /// Gets or sets the confidence limit.
        /// </summary>
        /// <value>The confidence limit.</value>
        [Template]
        public Double? ConfidenceLimit
        {
            get { return this._confidenceLimit; }
            set
            {
                // Only equal non-null values are ignored. Assigning null while the limit is
                // already null still raises the notification and revalidates. Any difference of at
                // least Double.Epsilon counts as a change.
                if (this._confidenceLimit.HasValue && value.HasValue && Math.Abs(this._confidenceLimit.Value - value.Value) < Double.Epsilon)
                {
                    return;
                }
                this._confidenceLimit = value;
                OnPropertyChanged(PropertyHelper.GetPropertyName<ConfidenceLimitGroup>(x => x.ConfidenceLimit));
                // Validation follows every accepted change, so the error state matches the value
                // that was just set.
                this.Validate();
            }
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <value>The target.</value>
        [Template]
        public Target Target
        {
            get { return this.target; }
            set
            {
                // A new target raises a notification but, unlike ConfidenceLimit, does not trigger
                // revalidation.
                if (this.target == value)
                {
                    return;
                }
                this.target = value;
                OnPropertyChanged(PropertyHelper.GetPropertyName<ConfidenceLimitGroup>(x => x.Target));
            }
        }
        #endregion

        #region Override IValidatable
        /// <summary>
        /// complex validation
        /// </summary>
        /// <param name="results">result of validation</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            var validatorResult = new ValidationResults();

            // The required check runs first, so a null limit yields only its message; the range
            // check also returns early when the limit is null.
            ConfidenceLimitHasValue(validatorResult);

            ConfidenceLimitBoundries(validatorResult);

            this.SetExternalValidationResult(this, validatorResult);
        }

        /// <summary>
        /// only when the validation is active, then validate
        /// </summary>
        protected override bool IsValidationActive()
        {
            // Always true, so every Validate call runs the checks regardless of object state.
            return true;
        }

        #endregion

        #region Private Methods
        
        private static void AddValidationResult(ValidationResults validationResults, string key, string message)
        {
            // A result is added only when none with this key exists yet; a second message for the
            // same key is dropped.
            if (validationResults.All((v) => v.Key != key))
            {
                validationResults.AddResult(new ValidationResult(message, null,
                                                                 key, null, null));
            }
        }

        /// <summary>
        /// validate boundries
        /// </summary>
        private void ConfidenceLimitBoundries(ValidationResults validationResults)
        {
            // A null limit is left to ConfidenceLimitHasValue, so a missing value does not also
            // produce a range message.
            if ( this._confidenceLimit.HasValue == false )
            {
                return;
            }
            // The bounds are inclusive: 0 and 100 pass, while -0.5 is reported as too low and
            // 100.5 as too high.
            if (ConfidenceLimit.Value < MinimumConfidenceLimit)
            {
                AddValidationResult(validationResults, PropertyHelper.GetPropertyName<ConfidenceLimitGroup>(x => x.ConfidenceLimit), Resources.Labels.ConfidenceLimit_ValueIsTooLow);
            }
            else if (ConfidenceLimit.Value > MaximumConfidenceLimit)
            {
                AddValidationResult(validationResults, PropertyHelper.GetPropertyName<ConfidenceLimitGroup>(x => x.ConfidenceLimit), Resources.Labels.ConfidenceLimit_ValueIsTooHigh);
            }
        }

        /// <summary>
        /// validate has value
        /// </summary>
        private void ConfidenceLimitHasValue(ValidationResults validationResults)
        {
            if (ConfidenceLimit.HasValue == false)
            {
                AddValidationResult(validationResults, PropertyHelper.GetPropertyName<ConfidenceLimitGroup>(x => x.ConfidenceLimit), Resources.Labels.ConfidenceLimit_ValueIsRequired);
            }
        }

        #endregion
    }
}
