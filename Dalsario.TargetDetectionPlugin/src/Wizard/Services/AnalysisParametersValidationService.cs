/*
 * Checks each target's left threshold in a quantification analysis and attaches any failures to
 * the target as external validation results registered under this service. Callers can validate
 * every target, taken from the keys of the fluorescence threshold dictionary, or a single target.
 * Both paths collect results through the shared per-target check, then pass null when nothing
 * failed so that an earlier error is cleared. ClearExternalValidationResults resets every target
 * in the same way.
 */
using System.Collections.Generic;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Microsoft.Practices;
using Microsoft.Practices.ObjectBuilder2;
using Dalsario.ObjectModel.Experiment;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Internationalization;
using System.Globalization;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    public class AnalysisParametersValidationService : ServiceBase, IAnalysisParametersValidationService
    {
        public AnalysisParametersValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        { 
        }

        /// <summary>
        /// Validates the properties in the analysis and adds the validation results to each target.
        /// </summary>
        public HashSet<ValidationBase> Validate(BasicQuantificationAnalysisBase analysis, Dictionary<Target, int> countCyclesDictionary)
        {
            // The analysis itself is returned alongside every target, unlike the single-target
            // overload.
            HashSet<ValidationBase> entities = new HashSet<ValidationBase>() { analysis };
            IEnumerable<Target> targets = analysis.FluorescenceThreshold.Keys;
            // Keys come from a dictionary, so each target gets exactly one results collection.
            var targetsValidationResults = targets.ToDictionary(target => target, target => new ValidationResults());
            foreach (Target target in targets)
            {
                entities.Add(target);
                // countCyclesDictionary must hold every target, or its indexer throws
                // KeyNotFoundException.
                ValidateTarget(analysis, target, targetsValidationResults[target], countCyclesDictionary[target]);
            }

            // Set the external validation results once per target so that an error is not displayed twice
            targetsValidationResults.Keys.ForEach(target => target.SetExternalValidationResult(this, targetsValidationResults[target].Count > 0 ? targetsValidationResults[target] : null));
            return entities;
        }

        /// <summary>
        /// Validates the properties in the analysis according to the specific target and adds the validation results to it.
        /// </summary>
        public HashSet<ValidationBase> Validate(BasicQuantificationAnalysisBase analysis, Target target, int countCycle)
        {
            // Only the target is returned, not the analysis.
            HashSet<ValidationBase> entities = new HashSet<ValidationBase>() { target };
            ValidationResults validationResults = new ValidationResults();
            ValidateTarget(analysis, target, validationResults, countCycle);
            // Passing null for an empty result removes any error this service set on the target
            // earlier.
            target.SetExternalValidationResult(this, validationResults.Count > 0 ? validationResults : null);

            return entities;
        }

        private void ValidateTarget(BasicQuantificationAnalysisBase analysis, Target target, ValidationResults targetValidationResults, int countCycles)
        {
            // A null left threshold passes. Any other value fails when it is negative. When crop
            // options are enabled, it also fails if it lies outside CropFromStart..CropToEnd or
            // exceeds countCycles. For example, with crop 3..40 and 35 cycles, 2 and 38 fail and
            // 30 passes. With cropping disabled, any value of 0 or more passes.
            if (analysis.LeftThreshold[target] != null && 
                (analysis.LeftThreshold[target].Value < 0 || 
                (analysis.NormalizationSettings[target].AreCropCycleOptionsEnabled &&
                (analysis.LeftThreshold[target].Value < analysis.NormalizationSettings[target].CropFromStart ||
                analysis.LeftThreshold[target].Value > analysis.NormalizationSettings[target].CropToEnd ||
                analysis.LeftThreshold[target].Value > countCycles))))
            {
                // The error is tied to the target's "Value" member.
                ValidationResult validationResult = new ValidationResult(StringFormatter.Format(CultureInfo.CurrentUICulture, Resources.Errors.Wizard_AnalysisParameters_Normalization_InvalidLeftThreshold), target, "Value", null, null);
                targetValidationResults.AddResult(validationResult);
            }
        }

        public void ClearExternalValidationResults(BasicQuantificationAnalysisBase analysis)
        {
            // These are the same targets that the all-targets Validate covers.
            IEnumerable<Target> targets = analysis.FluorescenceThreshold.Keys;
            foreach (Target target in targets)
            {
                target.SetExternalValidationResult(this, null);
            }
        }
    }
}
