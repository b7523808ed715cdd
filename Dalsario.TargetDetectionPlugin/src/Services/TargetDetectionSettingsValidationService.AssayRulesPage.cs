namespace Dalsario.TargetDetectionPlugin.Services
{
    using System.Collections.ObjectModel;
    using System.Linq;

    using Dalsario.TargetDetectionPlugin.ContainerObject;

    /// <summary>
    /// The page check of the assay rules, alongside the one of the target rules.
    /// </summary>
    public partial class TargetDetectionSettingsValidationService
    {
        /// <summary>
        /// Tells whether the assay rules page may be left: a null collection is valid, an empty
        /// one is not; otherwise every assay rule and every one of its operations must be free of
        /// validation errors.
        /// </summary>
        /// <param name="assayRuleContainers">The assay rules shown on the page.</param>
        /// <returns>True if the page is valid.</returns>
        public bool ValidateIfAssayRulesPageValid(ObservableCollection<AssayRuleContainer> assayRuleContainers)
        {
            if (assayRuleContainers == null)
            {
                return true;
            }

            if (assayRuleContainers.Count == 0)
            {
                return false;
            }

            return assayRuleContainers.All(container =>
                container.AssayRule.Validate().Count == 0 &&
                container.AssayRule.AssayRuleOperations.All(operation => operation.Validate().Count == 0));
        }
    }
}
