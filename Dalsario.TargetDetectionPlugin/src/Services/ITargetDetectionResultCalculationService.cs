using Dalsario.TargetDetectionPlugin.ObjectModel;
using System.Collections.Generic;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Calculates target, target rule and assay rule results from tube data and the global analysis
    /// settings.
    /// </summary>
    public interface ITargetDetectionResultCalculationService
    {
        /// <summary>
        /// Calculates result for target
        /// </summary>
        /// <param name="target">Target</param>
        /// <param name="targetRuleResults">List of target rule results</param>
        /// <param name="tubeResult">Tube data for target to calculate result</param>
        /// <param name="normalizationSettings">Global normalization settings</param>
        /// <param name="fluorescenceThreshold">Global fluorescence threshold</param>
        /// <param name="leftThreshold">Global left threshold</param>
        /// <param name="tubes">All tubes of the experiment</param>
        /// <returns><see cref="TargetResult"/></returns>
        TargetResult CalculateTargetResult(
            Target target,
            IList<TargetRuleResult> targetRuleResults,
            TubeResults tubeResult,
            NormalizationSettings normalizationSettings,
            double fluorescenceThreshold,
            double leftThreshold,
            ObservableCollection<Tube> tubes);

        /// <summary>
        /// Calculates the result of a single target rule from the data of one tube.
        /// </summary>
        TargetRuleResult CalculateTargetRuleResult(
            TargetRule targetRule,
            TubeResults tubeResult,
            NormalizationSettings normalizationSettings,
            double fluorescenceThreshold,
            double leftThreshold,
            ObservableCollection<Tube> tubes);

        /// <summary>
        /// Calculates the result of a single target rule from the data of several tubes, so one
        /// rule can be judged across a set of tubes.
        /// </summary>
        TargetRuleResult CalculateTargetRuleResult(
            TargetRule targetRule,
            IList<TubeResults> tubeResults,
            NormalizationSettings normalizationSettings,
            double fluorescenceThreshold,
            double leftThreshold,
            ObservableCollection<Tube> tubes);

        /// <summary>
        /// Combines the given target rule results into the result of an assay rule for one tube.
        /// </summary>
        AssayRuleResult CalculateAssayRuleResult(
            AssayRule assayRule,
            ObservableCollection<TargetRuleResult> targetRuleResults,
            Tube tube);

        /// <summary>
        /// Determines if the result for the assay rule can be calculated
        /// </summary>
        /// <param name="assay">Assay</param>
        /// <param name="settings">Target detection settings</param>
        /// <returns>True if result can be calculated; otherwise false</returns>
        bool CanAssayRuleResultBeCalculated(Assay assay, TargetDetectionSettings settings);
    }
}
