using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// Validate checks one rule, while ValidateIfPageValid gives a single yes or no over all
    /// containers on the page.
    /// </summary>
    public interface ITargetRulesValidationService
    {
        /// <summary>
        /// Validates the specified target rule.
        /// </summary>
        /// <param name="targetRule">The target rule to validate.</param>
        /// <returns>
        ///   An <see cref="HashSet&lt;ValidationBase&gt;"/> containing the validation results.
        /// </returns>
        HashSet<ValidationBase> Validate(TargetRule targetRule);
        /// <summary>
        /// Validates if page is valid.
        /// </summary>
        /// <param name="targetRuleContainers">Container for all targetRules.</param>
        /// <returns>
        ///   <c>true</c> if the page is valid; otherwise, <c>false</c>.
        /// </returns>
        bool ValidateIfPageValid(ObservableCollection<TargetRuleContainer> targetRuleContainers);
    }
}
