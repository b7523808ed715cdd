namespace Dalsario.TargetDetectionPlugin.Wizard.Controller
{
    using System.Collections.Generic;

    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Services;

    /// <summary>
    ///     The target detection wizard controller takes care of the client step, the assay selection in the experiment
    ///     and the target detection wizard model. 
    /// </summary>
    public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController
    {
        #region Methods

        /// <summary>
        /// The add analysis parameters to the analysis.
        /// </summary>
        /// <param name="target">
        /// The target.
        /// </param>
        /// <param name="cropTo">
        /// The crop to.
        /// </param>
        private void AddAnalysisParameters(Target target, int cropTo)
        {
            // Fills in defaults only for settings the target does not already have, so a target
            // added again keeps its edited values. The read-only flag is added together with its
            // threshold, so the two are assumed to stay in step.
            if (!Analysis.FluorescenceThreshold.ContainsKey(target))
            {
                // Null leaves the fluorescence threshold unset, while the left threshold below
                // starts at 1.
                Analysis.FluorescenceThreshold.Add(target, null);
                Analysis.IsFluorescenceThresholdReadOnly.Add(target, false);
            }

            if (!Analysis.LeftThreshold.ContainsKey(target))
            {
                Analysis.LeftThreshold.Add(target, 1d);
                Analysis.IsLeftThresholdReadOnly.Add(target, false);
            }

            if (!Analysis.NormalizationSettings.ContainsKey(target))
            {
                // Normalization defaults depend on cropTo, the same value the validation below is
                // given.
                Analysis.NormalizationSettings.Add(target, GetDefaultNormalizationSettings(cropTo));
            }

            // Melt settings exist only for targets with a predefined melt acquisition; other
            // targets get none.
            if (!Analysis.MeltSettings.ContainsKey(target) && TargetsSourceId.ContainsKey(target))
            {
                Analysis.MeltSettings.Add(target, GetDefaultMeltSettings());
            }

            // Validation runs even when nothing was added, so results always reflect the current
            // settings of the target.
            var validations =
                this.TargetDetectionSettingsValidationService.ValidateAnalysis(Analysis, target, cropTo);
            validations.UnionWith(
                this.TargetDetectionSettingsValidationService.ValidateNormalizationSettings(
                    Analysis.NormalizationSettings[target],
                    cropTo));
            // The same melt check as above guards the lookup, because MeltSettings has no entry
            // for targets without a melt acquisition.
            if (this.TargetsSourceId.ContainsKey(target))
            {
                validations.UnionWith(
                    this.TargetDetectionSettingsValidationService.ValidateMeltSettings(
                        Analysis.MeltSettings[target]));
            }

            // Listeners receive the merged set from all checks in one event.
            this.RaiseAnalysisParametersValidationChangedEvent(validations);
        }

        /// <summary>
        ///     The remove analysis parameters.
        /// </summary>
        /// <param name="target">
        ///     The target.
        /// </param>
        private void RemoveAnalysisParameters(Target target)
        {
            // The read-only flags are removed together with their thresholds, so re-adding the
            // target restores both defaults.
            Analysis.FluorescenceThreshold.Remove(target);
            Analysis.IsFluorescenceThresholdReadOnly.Remove(target);
            Analysis.LeftThreshold.Remove(target);
            Analysis.IsLeftThresholdReadOnly.Remove(target);
            Analysis.NormalizationSettings.Remove(target);
            Analysis.MeltSettings.Remove(target);
            // Revalidates the whole step rather than one target, since the removed target no
            // longer contributes results.
            this.UpdateAnalysisParametersStepValidation();
        }

        #endregion
    }
}
