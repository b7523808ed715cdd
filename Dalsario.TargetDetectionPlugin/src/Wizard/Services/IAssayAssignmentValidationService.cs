using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.TargetDetectionPlugin.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// When allowSampleTypeValidation is false, SampleType checks are skipped, so the result may
    /// hold fewer entries for the same input.
    /// </summary>
    public interface IAssayAssignmentValidationService
    {
        /// <summary>
        /// Validates the specified temporary assignment information.
        /// </summary>
        /// <param name="tempInfo">The <see cref="IList&lt;TemporaryAssayAssignmentInformation&gt;"/> info to validate.</param>
        /// <param name="allowSampleTypeValidation">If <c>true</c> validation based on SampleType is also performed.</param>
        /// <returns>
        ///   An <see cref="HashSet&lt;ValidationBase&gt;"/> containing all validation results.
        /// </returns>
        HashSet<ValidationBase> Validate(IList<TemporaryAssayAssignmentInformation> tempInfo,
                                                bool allowSampleTypeValidation);
    }
}
