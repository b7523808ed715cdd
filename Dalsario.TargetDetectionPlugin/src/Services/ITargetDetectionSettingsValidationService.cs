/*
 * Declares the validation contract for target detection settings. Every check except the two page
 * checks returns a HashSet of ValidationBase entries, so equal entries are held only once.
 * Validate takes the whole analysis, settings, experiment and temporary assay assignments
 * together, while the narrower methods each take a single piece.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public interface ITargetDetectionSettingsValidationService
    {
        /// <summary>
        /// propertiesValidationForTargets defaults to null, so callers that have no per-target
        /// property results can leave it out.
        /// </summary>
        HashSet<ValidationBase> Validate(TargetDetectionAnalysis analysis,
            TargetDetectionSettings settings,
            Experiment experiment,
            IList<TemporaryAssayAssignmentInformation> tempInfo,
            bool useExistingExperiment, Dictionary<Target, PropertiesValidationResults> propertiesValidationForTargets = null);

        /// <summary>
        /// The dictionary gives each target its own cycle count, which lets one call check several
        /// targets.
        /// </summary>
        HashSet<ValidationBase> ValidateAnalysis(BasicQuantificationAnalysisBase analysisBase, Dictionary<Target, int> countCyclesDictionary);
        /// <summary>
        /// Single-target form of the overload above, with the cycle count passed directly.
        /// </summary>
        HashSet<ValidationBase> ValidateAnalysis(BasicQuantificationAnalysisBase analysisBase, Target target, int countCycles);
        HashSet<ValidationBase> ValidateNormalizationSettings(NormalizationSettings normalizationSettings, int countCycles);
        HashSet<ValidationBase> ValidateMeltSettings(MeltSettings meltSettings);
        HashSet<ValidationBase> ValidateTargetRules(TargetRule targetRule);
        HashSet<ValidationBase> ValidateTargets(IEnumerable<Target> targets);
        /// <summary>
        /// Gives only a yes or no answer for the page, unlike the detailed result sets.
        /// </summary>
        bool ValidateIfTargetRulesPageValid(ObservableCollection<TargetRuleContainer> targetRuleContainers);
        /// <summary>
        /// Tells whether the assay rules page may be left: at least one assay rule, each rule and each of its operations without validation errors.
        /// </summary>
        bool ValidateIfAssayRulesPageValid(ObservableCollection<AssayRuleContainer> assayRuleContainers);
        HashSet<ValidationBase> ValidateAssays(ObservableCollection<Assay> assays);
        HashSet<ValidationBase> ValidateAssayRuleOperation(AssayRuleOperation assayRuleOperation, bool isLast);
        /// <summary>
        /// validateOperations lets the caller check the rule alone or the rule together with its
        /// operations.
        /// </summary>
        HashSet<ValidationBase> ValidateAssayRule(AssayRule assayRule, bool validateOperations);
        HashSet<ValidationBase> ValidateAssayRules(ObservableCollection<AssayRule> assayRules);
        HashSet<ValidationBase> ValidateAssayAssignments(IList<TemporaryAssayAssignmentInformation> tempInfo, bool allowSampleTypeValidation);
        /// <summary>
        /// Returns nothing, so it acts on the given analysis in place.
        /// </summary>
        void ClearValidationResults(BasicQuantificationAnalysisBase analysisBase);
    }
}
