/*
 * Validates target detection settings by combining a set of specialised validators, passed in
 * through the constructor, with checks made on the settings object itself. The main Validate
 * method first checks the assay assignments, then analysis parameters and normalization for each
 * target. It then runs the assay, target-rule and assay-rule validators and merges the sets they
 * return into one result set. Missing or invalid collections are then recorded as errors on the
 * settings object through SetExternalValidationResult. The other public methods each pass straight
 * through to a single validator, so callers can recheck one part without running the whole pass.
 */
namespace Dalsario.TargetDetectionPlugin.Services
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Linq.Expressions;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.ObjectBuilder2;
    using Infrastructure.Utility;
    using ObjectModel;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.ObjectModel.Experiment;

    using Dalsario.TargetDetectionPlugin.Common.Services;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.Wizard.Services;
    using Ralsatra.ApplicationFramework.Internationalization;

    public partial class TargetDetectionSettingsValidationService : ServiceBase, ITargetDetectionSettingsValidationService
    {
        /// <summary>
        /// Each validator below covers one part of the settings. They are assigned only in the
        /// constructor and are shared by Validate and the pass-through methods.
        /// </summary>
        private readonly ITargetRulesValidationService _targetRulesValidationService;
        private readonly IAssayValidationService _assayValidationService;   
        private readonly IAssayAssignmentValidationService _assayAssignmentValidationService;
        private readonly IAssayRulesValidationService _assayRulesValidationService;
        private readonly INormalizationSettingsValidationService _normalizationSettingsValidationService;
        private readonly IAnalysisParametersValidationService _analysisParametersValidationService;
        private readonly IRunProfileInformationService _runProfileInformationService;
        private readonly IMeltSettingsValidationService _meltSettingsValidationService;
        private readonly ITargetValidationService _targetValidationService;

        /// <summary>
        /// The event aggregator and logger go to the base class; the rest are stored as given with
        /// no null check, so a missing validator only fails when a method that uses it is called.
        /// </summary>
        public TargetDetectionSettingsValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, ITargetRulesValidationService targetRulesValidationService, IAssayValidationService assayValidationService, IAssayRulesValidationService assayRulesValidationService, INormalizationSettingsValidationService normalizationSettingsValidationService, IAnalysisParametersValidationService analysisParametersValidationService, IAssayAssignmentValidationService assayAssignmentValidationService, IRunProfileInformationService runProfileInformationService, IMeltSettingsValidationService meltSettingsValidationService, ITargetValidationService targetValidationService) : base(eventAggregator, logger)
        {
            this._targetRulesValidationService = targetRulesValidationService;
            this._assayAssignmentValidationService = assayAssignmentValidationService;
            this._assayValidationService = assayValidationService;
            this._assayRulesValidationService = assayRulesValidationService;
            this._normalizationSettingsValidationService = normalizationSettingsValidationService;
            this._analysisParametersValidationService = analysisParametersValidationService;
            this._runProfileInformationService = runProfileInformationService;
            this._meltSettingsValidationService = meltSettingsValidationService;
            this._targetValidationService = targetValidationService;
        }

        #region ITargetDetectionSettingsValidationService Members

        /// <summary>
        /// Validate the target detection settings.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <param name="settings">The target detection settings.</param>
        /// <param name="experiment">The experiment.</param>
        /// <param name="tempInfo">Information about the associated assays.</param>
        /// <param name="useExistingExperiment">If true, an existing experiment is used.</param>
        /// <param name="propertiesValidationForTargets">Property validation results (if already performed)</param>
        /// <returns>Set of validations which have changed.</returns>
        public HashSet<ValidationBase> Validate(TargetDetectionAnalysis analysis, TargetDetectionSettings settings, Experiment experiment, IList<TemporaryAssayAssignmentInformation> tempInfo, bool useExistingExperiment, Dictionary<Dalsario.ObjectModel.Experiment.Target, PropertiesValidationResults> propertiesValidationForTargets = null)
        {
            // A HashSet, so an object reported by several validators appears only once. The errors
            // collection holds only results that belong to the settings object itself.
            HashSet<ValidationBase> changedObjects = new HashSet<ValidationBase>();
            var errors = new ValidationResults();
            // Sample type checks are turned on only when no existing experiment is used. The set
            // this call returns is not added to changedObjects; the entries' IsValid is checked
            // further down instead.
            _assayAssignmentValidationService.Validate(tempInfo, !useExistingExperiment);

            // The per-target checks run only when the caller supplies no property results. Any
            // non-null dictionary, even an empty one, skips them, and its contents are not
            // otherwise read here.
            if (propertiesValidationForTargets == null)
            {
                // Flattens assignments into associated assays and then into their targets;
                // Distinct makes a shared target run once. For example, assays A {T1, T2} and B
                // {T2} give T1 and T2.
                IEnumerable<Target> targetsInAssayAssignment = settings.AssayAssignments.SelectMany(x => x.AssociatedAssays).SelectMany(y => y.Targets).Distinct();
                foreach (Target target in targetsInAssayAssignment)
                {
                    // The repetition count comes from the run profile for this target in the
                    // experiment and is passed to both the analysis and the normalization checks.
                    int repetitionCount = _runProfileInformationService.GetRepetitionCount(target, experiment);
                    changedObjects.UnionWith(_analysisParametersValidationService.Validate(analysis, target, repetitionCount));
                    changedObjects.UnionWith(_normalizationSettingsValidationService.Validate(analysis.NormalizationSettings[target], repetitionCount));

                    NormalizationSettings normalizationSettings = analysis.NormalizationSettings[target];
                    // Normalization settings found invalid also add an error to the target itself,
                    // so the problem shows on the target as well as on the analysis.
                    if (!normalizationSettings.IsValid())
                    {
                        // Starts from the target's own validation results so that the external
                        // result holds them together with the normalization error.
                        var validationResultsTarget = target.Validate();
                        var res = new ValidationResult(Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo.CurrentUICulture, Resources.Errors.Wizard_AnalysisParameters_InvalidNormalizationOfTarget), target, null, null, null);
                        validationResultsTarget.AddResult(res);
                        // This service is passed as the source of the result; if the results are
                        // empty, null is passed instead of an empty collection.
                        target.SetExternalValidationResult(this, validationResultsTarget.Count > 0 ? validationResultsTarget : null);
                    }
                }
            }
            // These three validators run whether or not the per-target branch ran. Target rules
            // are checked one at a time and each returned set is merged in.
            changedObjects.UnionWith(_assayValidationService.Validate(settings.Assays));
            settings.TargetRules.ForEach(targetRule => changedObjects.UnionWith(_targetRulesValidationService.Validate(targetRule)));
            changedObjects.UnionWith(_assayRulesValidationService.ValidateAssayRules(settings.AssayRules));

            // Names are read from property expressions, so they follow the property names. They
            // attach each error to a specific property of the settings.
            string assaysPropertyName = PropertyHelper<TargetDetectionSettings>.GetProperty(x => x.Assays).Name;
            string assayRulesPropertyName = PropertyHelper<TargetDetectionSettings>.GetProperty(x => x.AssayRules).Name;
            string targetRulesPropertyName = PropertyHelper<TargetDetectionSettings>.GetProperty(x => x.TargetRules).Name;

            // One invalid assignment entry is enough for a single error on AssayAssignments; an
            // empty tempInfo list adds none.
            if (tempInfo.Any(x => !x.IsValid()))
            {
                errors.AddResult(new ValidationResult(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Errors.MessageKeys.Wizard_AssayAssignment_Invalid), settings, PropertyHelper<TargetDetectionSettings>.GetProperty(x => x.AssayAssignments).Name, null, null));
            }

            // Each empty collection adds its own error, independent of the others; for example, no
            // assays and no target rules give two errors.
            if (settings.Assays.Count == 0)
            {
                errors.AddResult(new ValidationResult(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Errors.MessageKeys.Wizard_AssayGrouping_NoAssays_lbl), settings, assaysPropertyName, null, null));
            }

            if (settings.AssayRules.Count == 0)
            {
                errors.AddResult(new ValidationResult(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Labels.MessageKeys.wizard_TargetAndAssayRules_NoAssayCreated), settings, assayRulesPropertyName, null, null));
            }

            if (settings.TargetRules.Count == 0)
            {
                errors.AddResult(new ValidationResult(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Labels.MessageKeys.wizard_TargetAndAssayRules_NoRuleCreated), settings, targetRulesPropertyName, null, null));
            }

            // Runs after the validators above, which reads IsValid on the same assays and rules
            // that they have just checked.
            BubbleValidation(settings, errors, assaysPropertyName, assayRulesPropertyName, targetRulesPropertyName);

            // No errors clears this service's result on the settings. In that case the settings
            // are not added to changedObjects, so only the invalid case reports the settings as
            // changed.
            if (errors.Count() == 0)
            {
                settings.SetExternalValidationResult(this, null);
            }
            else
            {
                settings.SetExternalValidationResult(this, errors);
                changedObjects.Add(settings);
            }

            return changedObjects;
        }


        /// <summary>
        /// Validates a specific runs data to ensure it meets minimum criteria for analysis.
        /// </summary>
        /// <param name="analysisBase">The Quantification run.</param>
        /// <param name="countCyclesDictionary">The dictionary of count cycles</param>
        /// <returns>Set of validations which have changed.</returns>
        public HashSet<ValidationBase> ValidateAnalysis(BasicQuantificationAnalysisBase analysisBase, Dictionary<Dalsario.ObjectModel.Experiment.Target, int> countCyclesDictionary)
        {
            // Checks several targets in one call, each with its own cycle count from the
            // dictionary.
            return _analysisParametersValidationService.Validate(analysisBase, countCyclesDictionary);
        }

        /// <summary>
        /// The single-target form of the check above, using the same analysis parameters validator
        /// that Validate calls for each target.
        /// </summary>
        public HashSet<ValidationBase> ValidateAnalysis(BasicQuantificationAnalysisBase analysisBase, Dalsario.ObjectModel.Experiment.Target target, int countCycles) 
        {
            return _analysisParametersValidationService.Validate(analysisBase, target, countCycles);
        }

        /// <summary>
        /// The same normalization check that Validate runs for each target, exposed so callers can
        /// run it alone with their own cycle count.
        /// </summary>
        public HashSet<ValidationBase> ValidateNormalizationSettings(NormalizationSettings normalizationSettings, int countCycles)
        {
            return _normalizationSettingsValidationService.Validate(normalizationSettings, countCycles);
        }

        /// <summary>
        /// Melt settings are not checked by Validate; this method is the only route to that
        /// validator here.
        /// </summary>
        public HashSet<ValidationBase> ValidateMeltSettings(MeltSettings meltSettings)
        {
            return _meltSettingsValidationService.Validate(meltSettings);
        }

        /// <summary>
        /// Checks one target rule, matching what Validate does for each rule in the settings.
        /// </summary>
        public HashSet<ValidationBase> ValidateTargetRules(TargetRule targetRule)
        {
            return _targetRulesValidationService.Validate(targetRule);
        }

        /// <summary>
        /// Target validation is separate from Validate, which checks targets only through analysis
        /// and normalization settings.
        /// </summary>
        public HashSet<ValidationBase> ValidateTargets(IEnumerable<Dalsario.ObjectModel.Experiment.Target> targets)
        {
            return _targetValidationService.Validate(targets);
        }

        /// <summary>
        /// Returns a single pass/fail flag for the target rules page rather than a set of changed
        /// objects.
        /// </summary>
        public bool ValidateIfTargetRulesPageValid(ObservableCollection<ContainerObject.TargetRuleContainer> targetRuleContainers)
        {
            return _targetRulesValidationService.ValidateIfPageValid(targetRuleContainers);
        }

        /// <summary>
        /// The same assay check Validate applies to settings.Assays, callable on any assay
        /// collection.
        /// </summary>
        public HashSet<ValidationBase> ValidateAssays(ObservableCollection<Assay> assays)
        {
            return _assayValidationService.Validate(assays);
        }

        /// <summary>
        /// Validates the assayRuleOperation.
        /// </summary>
        /// <param name="assayRuleOperation">Information about the assay rule operation.</param>
        /// <param name="isLast">If true, the assay rule operation is the last in the assay rules.</param>
        /// <returns>Set of validations which have changed.</returns>
        public HashSet<ValidationBase> ValidateAssayRuleOperation(AssayRuleOperation assayRuleOperation, bool isLast)
        {
            // Checks one operation; isLast tells the validator where the operation sits in the
            // rule sequence.
            return _assayRulesValidationService.ValidateAssayRuleOperation(assayRuleOperation, isLast);
        }

        /// <summary>
        /// Validates the assayRule.
        /// </summary>
        /// <param name="assayRule">Information about the assay rule.</param>
        /// <param name="validateOperations">Sets if the assay rule operations should be validated.</param>
        /// <returns>Set of validations which have changed.</returns>
        public HashSet<ValidationBase> ValidateAssayRule(AssayRule assayRule, bool validateOperations)
        {
            // When validateOperations is false, only the rule itself is passed on for checking,
            // not its operations.
            return _assayRulesValidationService.ValidateAssayRule(assayRule, validateOperations);
        }

        /// <summary>
        /// Validates the list of assay rules.
        /// </summary>
        /// <param name="assayRules">Information about the assay rules.</param>
        /// <returns>Set of validations which have changed.</returns>
        public HashSet<ValidationBase> ValidateAssayRules(ObservableCollection<AssayRule> assayRules)
        {
            // Validate calls this same validator method for settings.AssayRules.
            return _assayRulesValidationService.ValidateAssayRules(assayRules);
        }

        

        /// <summary>
        /// allowSampleTypeValidation is the flag that Validate derives from useExistingExperiment.
        /// </summary>
        public HashSet<ValidationBase> ValidateAssayAssignments(IList<TemporaryAssayAssignmentInformation> tempInfo, bool allowSampleTypeValidation)
        {
            return _assayAssignmentValidationService.Validate(tempInfo, allowSampleTypeValidation);
        }


        /// <summary>
        /// Clear the validation results of the analysis.
        /// </summary>
        /// <param name="analysisBase">The analysis object whose validation needs to be cleared.</param>
        public void ClearValidationResults(BasicQuantificationAnalysisBase analysisBase)
        {
            // Clears the results that the analysis parameters validator attached to this analysis.
            this._analysisParametersValidationService.ClearExternalValidationResults(analysisBase);
        }

        /// <summary>
        /// Bubble validation errors from underlying objects to target detection settings.
        /// </summary>
        /// <param name="settings">Target detection settings to bubble to.</param>
        /// <param name="validationResults">Validation results to which the bubbled results should be added.</param>
        /// <param name="assaysPropertyName">Name of the property containing the assays.</param>
        /// <param name="assayRulesPropertyName">Name of the property containing the assay rules.</param>
        /// <param name="targetRulesPropertyName">Name of the property containing the target rules.</param>
        private void BubbleValidation(TargetDetectionSettings settings, ValidationResults validationResults, string assaysPropertyName, string assayRulesPropertyName, string targetRulesPropertyName)
        {
            // One message per collection, not per item, so three invalid assays still add just one
            // error on the Assays property.
            if (settings.Assays.Any(x => x.IsValid() == false))
            {
                validationResults.AddResult(new ValidationResult(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Errors.MessageKeys.TargetDetectionSettings_AssayInvalid), settings, assaysPropertyName, null, null));
            }

            // An error is raised if any rule is invalid or any operation inside any rule is
            // invalid; SelectMany flattens the operations of all rules into one sequence.
            if (settings.AssayRules.Any(x => x.IsValid() == false) || settings.AssayRules.SelectMany(x => x.AssayRuleOperations).Any(x => x.IsValid() == false))
            {
                validationResults.AddResult(new ValidationResult(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Errors.MessageKeys.TargetDetectionSettings_AssayRuleInvalid), settings, assayRulesPropertyName, null, null));
            }

            // The same single-message rule applies to target rules, raised on the TargetRules
            // property.
            if (settings.TargetRules.Any(x => x.IsValid() == false))
            {
                validationResults.AddResult(new ValidationResult(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Errors.MessageKeys.TargetDetectionSettings_TargetRuleInvalid), settings, targetRulesPropertyName, null, null));
            }
        }
        #endregion
    }
}
