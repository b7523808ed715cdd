using Ralsatra.ApplicationFramework.DataExchange.ObjectModel;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.ContainerObjects;
using Dalsario.TargetDetectionPlugin.Controller;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Controller
{
    /// <summary>
    /// Central state of the target detection wizard: it holds the experiment and analysis and
    /// applies page edits to them, so pages should change data through these methods rather than
    /// editing object model items directly.
    /// </summary>
    public interface ITargetDetectionWizardController
    {
        /// <summary>
        /// Experiment
        /// </summary>
        Experiment Experiment { get; }

        /// <summary>
        /// Analysis
        /// </summary>
        TargetDetectionAnalysis Analysis { get; }

        /// <summary>
        /// List of sample details from qpptm files
        /// </summary>
        ObservableCollection<QIAgilitySampleDetails> SampleDetails { get; }

        /// <summary>
        /// Workflow from qpptm files
        /// </summary>
        ObservableCollection<ProcessLog> RalsatraWorkflow { get; }

        /// <summary>
        /// Experiment`s Unique Id
        /// </summary>
        int UniqueId { get; }

        /// <summary>
        /// Get the experiment`s reaction volume based on set processing materials
        /// </summary>
        double? InitialReactionVolume { get; }

        /// <summary>
        /// Check if a qdef file was already imported
        /// </summary>
        bool QdefFileImported { get; }

        /// <summary>
        /// Header of the qdef file
        /// </summary>
        Modification QdefFileHeader { get; set; }

        /// <summary>
        /// Qdef file name.
        /// </summary>
        string SelectedQdefFileName { get; set; }

        /// <summary>
        /// Indicates if the to use settings changed compared to the run profile set in the experiment
        /// </summary>
        bool RotorHasChanged { get; }

        /// <summary>
        /// List of temporary assignment information based on the <see cref="SampleDetails"/>
        /// </summary>
        List<TemporaryAssayAssignmentInformation> TemporaryAssayAssignmentInformationList { get; }

        /// <summary>
        /// Gets the settings from viewModels and other needed places
        /// </summary>
        /// <returns></returns>
        TargetDetectionSettings GetTargetDetectionSettings();

        /// <summary>
        /// Creates the plugin analysis from the wizard settings
        /// </summary>
        void ApplySettingsToAnalysis();

        /// <summary>
        /// Assigns an experiment to the controller
        /// </summary>
        /// <param name="experiment"></param>
        void AssignExperimentToController(Experiment experiment);

        /// <summary>
        /// Assigns the analysis settings controller
        /// </summary>
        /// <param name="targetDetectionAnalysisController"></param>
        void AssignAnalysisController(ITargetDetectionAnalysisController targetDetectionAnalysisController);

        /// <summary>
        /// Tries to assign a base analysis an. In case its a TargetDetectionAnalysis the analysis data are transferred. In case its not a false is returned (so an new analysis will be created)
        /// </summary>
        /// <param name="analysis"></param>
        /// <returns></returns>
        bool TryAssignAnalysisToController(Analysis analysis);

        /// <summary>
        /// Flag is set if data from experiment should be used (true) or be overwritten (false)
        /// </summary>
        bool UseExistingExperiment { get; set; }

        /// <summary>
        /// Defines if the user cannot use his id in the application. This means he cannot activate the wizard.
        /// </summary>
        bool AccessRestricted { get; }

        /// <summary>
        /// Clears validation results that were stored outside the wizard pages.
        /// </summary>
        void ClearExternalValidationResults();

        /// <summary>
        /// If an experiment has been copied. The targets and samples (in both namespaces (execution etc.)) might have been changed (since the copyable content can be defined by the used). This is checked here
        /// </summary>
        /// <returns></returns>
        bool HasExperimentContentChanged();

        /// <summary>
        /// Maps assay assignments onto the tubes that exist in the experiment, which matters after
        /// copying because tube numbers may have changed; the result reports whether the mapping
        /// was done.
        /// </summary>
        bool MapAssayAssignmentToExistingTubes();

        #region Target Page functions

        /// <summary>
        /// Gets all the available standart templates (selected by the user in the setttings)
        /// </summary>
        /// <returns></returns>
        ObservableCollection<Experiment> GetDefaultAvailableTemplates();

        /// <summary>
        /// Gets an experiment from the template file path
        /// </summary>
        /// <param name="templatePath"></param>
        /// <returns></returns>
        Experiment GetExperimentFromTemplate(string templatePath);

        /// <summary>
        /// Gets a container which has calculated properties to display details about a template
        /// </summary>
        /// <param name="experiment"></param>
        /// <returns></returns>
        ExtendedTemplateSummary GetTemplateSummary(Experiment experiment);

        /// <summary>
        /// Function to change a targets name ( will not be done if object model target is directly changed)
        /// </summary>
        /// <param name="target"></param>
        /// <param name="name"></param>
        void SetTargetName(Target target, string name);

        /// <summary>
        /// Function to change a targets type
        /// </summary>
        /// <param name="target"></param>
        /// <param name="type"></param>
        void SetTargetType(Target target, TargetType type);

        /// <summary>
        /// Get the run phases of the experiment
        /// </summary>
        /// <returns></returns>
        ObservableCollection<IRunPhase> GetObjectModelRunPhases();

        /// <summary>
        /// Updates the acquisitions of an run phase (replacement)
        /// </summary>
        /// <param name="oldAcquisitions"></param>
        /// <param name="newAcquisitions"></param>
        /// <param name="runPhase"></param>
        /// <param name="cycleStep"></param>
        void EditAcquisitionsForRunPhase(List<Acquisition> oldAcquisitions, ObservableCollection<Acquisition> newAcquisitions, IRunPhase runPhase,
            CycleStep cycleStep = null);

        /// <summary>
        /// Adds a target to the experiment.
        /// </summary>
        void AddTargetToExperiment(Target targetToAdd);

        /// <summary>
        /// Tells if a target can be removed from the experiment. It checks if there are still samples where the target has been assigned
        /// </summary>
        /// <param name="targetForCheck"></param>
        /// <returns></returns>
        bool IsTargetRemovable(Target targetForCheck);

        /// <summary>
        /// Returns the name of the acquisition that belongs to the target.
        /// </summary>
        string GetAcquisitionNameForTarget(Target targetForCheck);

        /// <summary>
        /// Checks if the target is used or not
        /// </summary>
        /// <param name="targetForCheck"></param>
        /// <returns></returns>
        bool IsTargetUseByOtherSettings(Target targetForCheck);

        /// <summary>
        /// Removes a target from the settings
        /// </summary>
        /// <param name="targetToRemove"></param>
        void RemoveTargetFromExperiment(Target targetToRemove);

        /// <summary>
        /// Checks if acquisitions are defined in the experiment
        /// </summary>
        /// <returns></returns>
        bool AreAcquisitionsPresentInExperiment();

        /// <summary>
        /// Retrieves the acquisitions from the necessary places of the experiment
        /// </summary>
        /// <returns></returns>
        IEnumerable<Acquisition> RetrieveAcquisitionsFromExperiment();

        /// <summary>
        /// When an experiment or a settings data has been copied. The involved tubes might have a new running number (so the target and acquisition related data needs to be correctly mapped.
        /// </summary>
        void MapAcquisitionsAndTargetsToExistingTubes();
        #endregion

        #region Assay Grouping
        /// <summary>
        /// While true, assay grouping data is locked against changes.
        /// </summary>
        bool AssayGroupsDataLocked { get; set; }

        /// <summary>
        /// Creates a new Assay
        /// </summary>
        void AddAssay();

        /// <summary>
        /// Removes an Assay
        /// </summary>
        /// <param name="assay"></param>
        void RemoveAssay(Assay assay);

        /// <summary>
        /// Changes the name of an assay
        /// </summary>
        /// <param name="assay"></param>
        /// <param name="name"></param>
        void SetAssayName(Assay assay, string name);

        /// <summary>
        /// Set the targets of an assay (the current list is replaced by the new one)
        /// </summary>
        /// <param name="assay"></param>
        /// <param name="targets"></param>
        void SetAssayTargets(Assay assay, ObservableCollection<Target> targets);

        /// <summary>
        /// Mark an assay as being used
        /// </summary>
        /// <param name="assay"></param>
        /// <param name="target"></param>
        /// <param name="value"></param>
        void SetTargetIsChecked(Assay assay, Target target, bool value);
        #endregion

        #region AssayAssignment
        /// <summary>
        /// Temporary assignment data is looked up by tube position, not by list index.
        /// </summary>
        TemporaryAssayAssignmentInformation GetTemporaryAssayAssignmentDetails(int tubePosition);
        /// <summary>
        /// Returns the temporary assignment data for all tubes.
        /// </summary>
        IList<TemporaryAssayAssignmentInformation> GetTemporaryAssayAssignmentsInfo();
        /// <summary>
        /// Sets the sample name of the tube at the given position.
        /// </summary>
        void SetTemporaryAssayAssignmentSampleName(int tubePosition, string name);
        /// <summary>
        /// Fills the temporary assignment samples with data from the imported qdef file.
        /// </summary>
        void SetTemporaryAssayAssignmentSamplesFromQdef();
        /// <summary>
        /// Undoes the samples taken over from the qdef file.
        /// </summary>
        void ResetTemporaryAssayAssignmentSamplesFromQdef();
        /// <summary>
        /// Registers a new RunProfileSetup which will be based on these and the current tubes.
        /// </summary>
        /// <param name="carrier"></param>
        /// <param name="reactionVolume"></param>
        /// <param name="initial">indicates if it is the initial setup (initial is true) and not the selected (the correctly set one)</param>
        /// <returns></returns>
        bool RegisterNewRunProfile(string carrier, double? reactionVolume, bool initial);
        /// <summary>
        /// Replaces the assays associated with the tube at the given position.
        /// </summary>
        void SetTemporaryAssayAssignmentAssociatedAssays(int tubePosition, AssayAssignment assayAssignment);
        /// <summary>
        /// Sets the sample type of the tube at the given position.
        /// </summary>
        void SetTemporaryAssayAssignmentSampleType(int tubePosition, SampleType type);
        /// <summary>
        /// Adds an assay to the temporary assignment of one tube.
        /// </summary>
        void AddAssayAssignment(TemporaryAssayAssignmentInformation temporaryAssayAssignmentInfo, Assay assayToAdd);
        /// <summary>
        /// Removes an assay from the temporary assignment of one tube.
        /// </summary>
        void RemoveAssayAssignment(TemporaryAssayAssignmentInformation temporaryAssayAssignmentInfo, Assay assayToRemove);

        /// <summary>
        /// In some cases settings has t be changed after the name has changed. This functions covers this case, since the <see cref="TemporaryAssayAssignmentInformationList"/> might be directly created by the user (view directly to the temporary data)
        /// </summary>
        /// <param name="tempInfo"></param>
        void UpdateSampleTypeAfterNameChange(TemporaryAssayAssignmentInformation tempInfo);
        #endregion
        #region AssayAnalysis

        /// <summary>
        /// Target rule edits go through the controller so that dependent assay rules can be kept in
        /// step.
        /// </summary>
        void SetTargetRuleTarget(TargetRule targetRule, Target target);
        void SetTargetRuleSampleType(TargetRule targetRule, SampleType sampleType);
        void SetTargetRuleRule(TargetRule targetRule, Rule rule);
        /// <summary>
        /// A null parameter means no value has been entered.
        /// </summary>
        void SetTargetRuleParameter(TargetRule targetRule, double? parameter);

        /// <summary>
        /// Sets the name of a target rule.
        /// </summary>
        void SetTargetRuleName(TargetRule targetRule, string name);
        /// <summary>
        /// Sets the flag text of a target rule.
        /// </summary>
        void SetTargetRuleFlag(TargetRule targetRule, string flag);

        /// <summary>
        /// A null type means the assay rule has no sample type.
        /// </summary>
        void SetAssayRuleType(AssayRule assayRule, SampleType? type);
        /// <summary>
        /// Sets the assay an assay rule refers to.
        /// </summary>
        void SetAssayRuleAssay(AssayRule assayRule, Assay assay);

        /// <summary>
        /// isLast tells whether the operation ends the assay rule's chain, since the last operation
        /// is validated differently.
        /// </summary>
        void SetAssayRuleOperationTargetRule(AssayRuleOperation assayRuleOperation, TargetRule targetRule, bool isLast);
        /// <summary>
        /// Sets the conjunction that joins this operation with the next one; isLast is passed as
        /// for the target rule setter.
        /// </summary>
        void SetAssayRuleOperationConjunctionType(AssayRuleOperation assayRuleOperation, ConjunctionType conjunctionType, bool isLast);

        /// <summary>
        /// Sets the display color of an assay rule.
        /// </summary>
        void SetAssayRuleColor(AssayRule assayRule, RgbColor color);

        /// <summary>
        /// Sets the result text of an assay rule.
        /// </summary>
        void SetAssayRuleResult(AssayRule assayRule, string result);

        /// <summary>
        /// Adds a target rule; the number of available rules is passed in by the caller.
        /// </summary>
        void AddTargetRule(int numbAvailableRules);

        /// <summary>
        /// Removes a target rule.
        /// </summary>
        void RemoveTargetRule(TargetRule targetRule);

        /// <summary>
        /// Adds a new assay rule.
        /// </summary>
        void AddAssayRule();

        /// <summary>
        /// Removes an assay rule.
        /// </summary>
        void RemoveAssayRule(AssayRule assayRule);

        /// <summary>
        /// Adds a copy of the given assay rule.
        /// </summary>
        void DuplicateAssayRule(AssayRule assayRule);

        /// <summary>
        /// Adds a new target rule operation to the assay rule.
        /// </summary>
        void AddTargetRuleToAssayRule(AssayRule assayRule);

        /// <summary>
        /// Removes one operation from the assay rule.
        /// </summary>
        void RemoveTargetRuleFromAssayRule(AssayRule assayRule, AssayRuleOperation assayRuleOperation);

        /// <summary>
        /// Moves the assay rule one place up or down; this changes the order of the assay rules.
        /// </summary>
        void MoveAssayRule(AssayRule assayRule, bool moveUp);

        /// <summary>
        /// Returns applicable target rules by given assay rule
        /// </summary>
        /// <param name="assayRule">Assay rule</param>
        /// <returns>Collection of target rules</returns>
        ObservableCollection<TargetRule> GetApplicableTargetRules(AssayRule assayRule);

        /// <summary>
        /// While true, target and assay data is locked against changes.
        /// </summary>
        bool TargetAndAssaysDataLocked { get; set; }
        #endregion
        #region Analysis Parameters
        /// <summary>
        /// Get the targets which have been changed.
        /// </summary>
        /// <returns></returns>
        IList<Target> GetTargetsWithInvalidAnalysisParameters();

        /// <summary>
        /// Per-target normalization and melt settings; each getter below has a matching setter for
        /// the same target.
        /// </summary>
        NormalizationSettings GetNormalizationSettings(Target target);
        MeltSettings GetMeltSettings(Target target);
        
        /// <summary>
        /// Determines if the melt peak analysis is enabled for a target
        /// </summary>
        /// <param name="target">To check target</param>
        /// <returns>True if enabled; otherwise false</returns>
        bool IsMeltPeakAnalysisEnabled(Target target);

        /// <summary>
        /// Nullable values mean that no value is set for the target.
        /// </summary>
        double? GetTmThreshold(Target target);
        double? GetPeakThreshold(Target target);
        bool IsDetermineMeltPeak(Target target);
        bool IsFlipSign(Target target);
        double? GetUsedTakeOffCycle(Target target);
        double? GetTakeOffPointLimit(Target target);
        bool IsAdjustTakeOffPoints(Target target);
        bool IsIgnoreFirstCycles(Target target);
        int? GetIgnoreFirstCycles(Target target);
        bool IsNoiseSlopeCorrection(Target target);
        bool IsDynamicTube(Target target);
        int? GetRemoveDataAfterCycle(Target target);
        int? GetRemoveDataBeforeCycle(Target target);
        double? GetFluorescenceChange(Target target);
        double? GetReactionEff(Target target);
        bool IsCropCycles(Target target);
        bool IsRemoveNonAmplifiedCurve(Target target);
        Filter GetSelectedFilter(Target target);
        double? GetCqThreshold(Target target);
        double? GetLeftThreshold(Target target);

        /// <summary>
        /// Setters store the value for the given target only; other targets keep their own values.
        /// </summary>
        void SetTmThreshold(Target target, double? value);
        void SetPeakThreshold(Target target, double? value);
        void SetIsDetermineMeltPeak(Target target, bool value);
        void SetIsFlipSign(Target target, bool value);
        void SetUsedTakeOffCycle(Target target, double? value);
        void SetTakeOffPointLimit(Target target, double? value);
        void SetIsAdjustTakeOffPoints(Target target, bool value);
        void SetIsIgnoreFirstCycles(Target target, bool value);
        void SetIgnoreFirstCycles(Target target, int? value);
        void SetIsNoiseSlopeCorrection(Target target, bool value);
        void SetIsDynamicTube(Target target, bool value);
        void SetRemoveDataAfterCycle(Target target, int? value);
        void SetRemoveDataBeforeCycle(Target target, int? value);
        void SetFluorescenceChange(Target target, double? value);
        void SetReactionEff(Target target, double? value);
        void SetIsCropCycles(Target target, bool value);
        void SetIsRemoveNonAmplifiedCurve(Target target, bool value);
        void SetSelectedFilter(Target target, Filter value);
        void SetCqThreshold(Target target, double? value);
        void SetLeftThreshold(Target target, double? value);


        #endregion

        /// <summary>
        /// Retrieves all the available targets of the experiment
        /// </summary>
        /// <returns></returns>
        IList<Target> GetAllTargets();
    }
}
