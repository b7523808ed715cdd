namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;

    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.Resources;

    /// <summary>
    /// The Assay Wizard Validation Service implementation.
    /// </summary>
    public class AssayRulesValidationService : ServiceBase, IAssayRulesValidationService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssayRulesValidationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">Event aggregator instance.</param>
        /// <param name="logger">Logger instance.</param>
        public AssayRulesValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Validates a list of Assay Rules.
        /// </summary>
        /// <param name="assayRules">List of Assay Rules.</param>
        /// <returns>List of Validation results.</returns>
        public HashSet<ValidationBase> ValidateAssayRules(IEnumerable<AssayRule> assayRules)
        {
            // The returned set holds the validated objects themselves, not error messages; the
            // errors are attached to each object through SetExternalValidationResult.
            var validationResults = new HashSet<ValidationBase>();
            foreach (var assayRule in assayRules)
            {
                // Operations are always validated here, so each operation's conjunction and target
                // are checked as part of the list.
                validationResults.UnionWith(this.ValidateAssayRule(assayRule, true));
            }

            return validationResults;
        }

        /// <summary>
        /// Validates a specific Assay Rule.
        /// </summary>
        /// <param name="assayRule">The Assay Rule.</param>
        /// <param name="validateOperations">Defines whether to validate the operations of the rule too</param>
        /// <returns>List of validation results.</returns>
        public HashSet<ValidationBase> ValidateAssayRule(AssayRule assayRule, bool validateOperations)
        {
            var validationResults = new HashSet<ValidationBase>();

            validationResults.UnionWith(this.ValidateAssayRuleAssayAndType(assayRule));

            if (validateOperations)
            {
                // Count is read once so the last index can be known; the last operation is the
                // only one allowed to have no conjunction.
                int operationsCount = assayRule.AssayRuleOperations.Count;
                for (int i = 0; i < operationsCount; i++)
                {
                    // ElementAt is used because AssayRuleOperations is only known to have Count,
                    // not an indexer; on a non-indexed collection this walks the sequence each
                    // time.
                    validationResults.UnionWith(this.ValidateAssayRuleOperation(assayRule.AssayRuleOperations.ElementAt(i), i == operationsCount - 1));
                }
                
                // This runs after every operation has had its external result set, so IsValid sees
                // the results just recorded.
                if (assayRule.AssayRuleOperations.Any(operation => !operation.IsValid()))
                {
                    // The rule's own result is rebuilt and the operation error added to it, then
                    // stored under this service as its key, replacing the assay and sample type
                    // result set above.
                    var vResult = assayRule.Validate();
                    vResult.AddResult(new ValidationResult(new RalsatraMessage(Errors.MessageKeys.Wizard_TargetAndAssayRules_AtLeastOneAssayRuleOperationIsInvalid), assayRule, null, null, null));
                    // The added message makes vResult non-empty here, so the rule is always marked
                    // invalid in this branch.
                    assayRule.SetExternalValidationResult(this, vResult.Count > 0 ? vResult : null);
                }
            }

            return validationResults;
        }

        /// <summary>
        /// Validates the assay and type property for an assay rule
        /// </summary>
        /// <param name="assayRule">Assay Rule to validate.</param>
        /// <returns>Validation result.</returns>
        private IEnumerable<ValidationBase> ValidateAssayRuleAssayAndType(AssayRule assayRule)
        {
            // The rule is added to the returned set even when it has no errors, so callers get
            // every checked object back.
            HashSet<ValidationBase> validationResults = new HashSet<ValidationBase> { assayRule };
            ValidationResults myValidationResults = new ValidationResults();

            if (assayRule.Assay == null)
            {
                myValidationResults.AddResult(new ValidationResult(new RalsatraMessage(Errors.MessageKeys.Wizard_AssayRules_NoAssay), assayRule, null, null, null));
            }

            if (assayRule.SampleType == null)
            {
                myValidationResults.AddResult(new ValidationResult(new RalsatraMessage(Errors.MessageKeys.Wizard_AssayRules_NoSampleType), assayRule, null, null, null));
            }

            // Null clears any earlier result from this service, so a rule fixed by the user stops
            // showing the old error.
            assayRule.SetExternalValidationResult(this, myValidationResults.Count > 0 ? myValidationResults : null);
            return validationResults;
        }

        /// <summary>
        /// Validates a specific Assay Rule Operation.
        /// </summary>
        /// <param name="assayRuleOperation">The Assay Rule Operation.</param>
        /// <param name="isLast">Is assay rule operation last in list.</param>
        /// <returns>List of validation results.</returns>
        public HashSet<ValidationBase> ValidateAssayRuleOperation(AssayRuleOperation assayRuleOperation, bool isLast)
        {
            HashSet<ValidationBase> validationResults = new HashSet<ValidationBase> { assayRuleOperation };
            ValidationResults myValidationResults = new ValidationResults();

            // A conjunction links an operation to the next one, so only a non-last operation needs
            // one; with a single operation isLast is true and None is accepted.
            if (!isLast && assayRuleOperation.ConjunctionType == ConjunctionType.NONE)
            {
                myValidationResults.AddResult(new ValidationResult(new RalsatraMessage(Errors.MessageKeys.Wizard_AssayRules_NoConjunctionType), assayRuleOperation, null, null, null));
            }
            
            if (assayRuleOperation.TargetRule == null)
            {
                myValidationResults.AddResult(new ValidationResult(new RalsatraMessage(Errors.MessageKeys.Wizard_AssayRules_NoTargetRule), assayRuleOperation, null, null, null));
            }

            // A missing target gives the same message as a missing target rule, so both cases look
            // the same to the user.
            if (assayRuleOperation.TargetRule != null && assayRuleOperation.TargetRule.Target == null)
            {
                myValidationResults.AddResult(new ValidationResult(new RalsatraMessage(Errors.MessageKeys.Wizard_AssayRules_NoTargetRule), assayRuleOperation, null, null, null));
            }

            // Null removes this service's earlier result when the operation is now valid.
            assayRuleOperation.SetExternalValidationResult(this, myValidationResults.Count > 0 ? myValidationResults : null);
            return validationResults;
        }
    }
}
