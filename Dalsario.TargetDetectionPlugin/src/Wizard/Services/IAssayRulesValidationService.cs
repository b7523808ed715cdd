using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// Validation service for assay rules.
    /// </summary>
    public interface IAssayRulesValidationService
    {
        /// <summary>
        /// Validates the assay rules.
        /// </summary>
        /// <param name="assayRules">The assay rules which should be validated.</param>
        /// <returns>
        /// A list of validation results, during assay rules validation
        /// </returns>
        HashSet<ValidationBase> ValidateAssayRules(IEnumerable<AssayRule> assayRules);

        /// <summary>
        /// Validates an assay rule.
        /// </summary>
        /// <param name="assayRule">Assay rule which should be validated</param>
        /// <param name="validateOperations">If true validate assay rule operations</param>
        /// <returns>List of validation results, during assay rule validation</returns>
        HashSet<ValidationBase> ValidateAssayRule(AssayRule assayRule, bool validateOperations);

        /// <summary>
        /// Validates an assay rule operation.
        /// If true defines validation of last assay rule operation which is different from all other assay rule operations.
        /// </summary>
        /// <param name="assayRuleOperation">Assay rule operation which should be validated</param>
        /// <param name="isLast">If true validate last assay rule operation</param>
        /// <returns>List of validation results, during assay rule operation validation</returns>
        HashSet<ValidationBase> ValidateAssayRuleOperation(AssayRuleOperation assayRuleOperation, bool isLast);
    }
}
