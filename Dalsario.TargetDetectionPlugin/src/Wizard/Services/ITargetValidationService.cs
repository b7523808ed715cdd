using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// Takes all targets at once, so checks that compare targets with each other can report in one
    /// result set.
    /// </summary>
    public interface ITargetValidationService
    {
        /// <summary>
        /// Validates the specified target.
        /// </summary>
        /// <param name="targets">The targets.</param>
        /// <returns>An <see cref="HashSet&lt;ValidationBase&gt;"/> containing the validation results.</returns>
        HashSet<ValidationBase> Validate(IEnumerable<Target> targets);
    }
}
