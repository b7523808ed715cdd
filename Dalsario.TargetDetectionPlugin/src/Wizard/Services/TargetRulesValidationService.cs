namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    using System.Collections.Generic;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.Infrastructure.Utility;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using static Dalsario.TargetDetectionPlugin.Resources.Errors;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using System.Collections.ObjectModel;
    using Dalsario.TargetDetectionPlugin.ContainerObject;

    /// <summary>
    /// Service for validations.
    /// </summary>
    public class TargetRulesValidationService : ServiceBase, ITargetRulesValidationService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetRulesValidationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public TargetRulesValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Validate <see cref="TargetRule"/> step by step.
        /// Normally we would be OK with the DataAnnotations and IDataErrorInfo. However we need to give feedback while the user
        /// is still busy entering data (i.e. when he is entering a name, that name is not valid yet, but we still morally need
        /// to check that at the intermediate steps eventhough the entry is not finished yet)
        /// Procedure: 
        /// -Validation of the TargetRulesObjects using the Entlib, and show the errors in the view using binding in the relative path part
        /// -When no error is occuring in the TargetRulesObject, then set/unset/set the binded property with ExternalValidation.
        /// In this way the Entlib can be used, as well as the validations within the ExternalValidation.
        /// The reset in ExternalValidation needs to be handled in the specific pages view, where the binding to the object is set.
        /// </summary>
        /// <param name="targetRule">The object which needs to be validated.</param>
        /// <returns>
        /// Returns the set of validated objects.
        /// </returns>
        public HashSet<ValidationBase> Validate(TargetRule targetRule)
        {
            // The returned set always holds just the rule passed in, so callers can refresh its
            // errors in the view.
            var ruleHashSet = new HashSet<ValidationBase>{targetRule};

            ValidationResults validationResult = new ValidationResults();

            if (targetRule.Target == null)
            {
                validationResult.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Wizard_TargetAndAssayRules_NoTargetSelected),
                targetRule, PropertyHelper<TargetRule>.GetProperty(rule => rule.Target).Name, null, null));
            }

            if (targetRule.SampleType == null)
            {
                validationResult.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Wizard_TargetAndAssayRules_NoSampleTypeSelected),
                targetRule, PropertyHelper<TargetRule>.GetProperty(rule => rule.SampleType).Name, null, null));
            }

            if (targetRule.Rule == null)
            {
                validationResult.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.TargetDetectionSettings_TargetRule_RuleInvalid),
                 targetRule, PropertyHelper<TargetRule>.GetProperty(rule => rule.Rule).Name, null, null));
            }

            // Only Target, SampleType, Rule and Parameter are checked here; every failing check
            // adds its own result, so one rule can report several errors at once.
            if (string.IsNullOrEmpty(targetRule.Parameter.ToString()))
            {
                // A missing parameter is an error only for the Cq threshold rules; other rules
                // need no value, so an empty parameter passes for them.
                if(targetRule.Rule == Rule.CqGreater || targetRule.Rule == Rule.CqLower)
                {
                    validationResult.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Wizard_AssayGrouping_NoParameterSet), 
                     null, PropertyHelper<TargetRule>.GetProperty(rule => rule.Parameter).Name, null, null));
                }   
            }
            else if (targetRule.Parameter > 500 || targetRule.Parameter < 0)
            {
                validationResult.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Wizard_AssayGrouping_ParameterWrongRange),
                    null, PropertyHelper<TargetRule>.GetProperty(rule => rule.Parameter).Name, null, null));
            }

            // Passing null when nothing failed clears any earlier external errors, so a rule that
            // was fixed while the user typed shows as valid again.
            targetRule.SetExternalValidationResult(this, validationResult.Count > 0 ? validationResult : null);  

            return ruleHashSet;
        }       

        /// <summary>
        /// Validates whether the page is valid by validating the target rules and their containers
        /// </summary>
        /// <param name="targetRuleContainers">obersvablecollection of targetrulecontainers</param>
        /// <returns>returns true when is validation is OK else false</returns>
        public bool ValidateIfPageValid(ObservableCollection<TargetRuleContainer> targetRuleContainers)
        {
            // A null collection skips both loops and leaves the page valid; an empty one makes it
            // invalid.
            bool isPageValid = true;
            
            if (targetRuleContainers != null)
            {
                if (targetRuleContainers.Count == 0)
                    return false;

                // Stops at the first target rule with errors; the containers are checked only
                // after every rule has passed.
                foreach (var indexTarget in targetRuleContainers)
                {
                    var validation = indexTarget.TargetRule.Validate();
                    
                    if (validation.Count > 0)
                    {
                        return false;
                    }

                    if (validation.Count == 0)
                        isPageValid = true;
                }

                // Each container is validated as a whole, apart from its target rule, and the
                // first failure makes the page invalid.
                foreach (var sample in targetRuleContainers)
                {
                    var validationSample = sample.Validate();
                    
                    if (validationSample.Count > 0)
                    {
                        return false;
                    }

                    if (validationSample.Count == 0)
                        isPageValid = true;
                }
            }

            return isPageValid;
        }
    }
}
