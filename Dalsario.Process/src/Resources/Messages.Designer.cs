namespace Dalsario.Process.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public partial class Messages {
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Messages() {
        }

        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Dalsario.Process.Resources.Messages", typeof(Messages).Assembly));
                        }
                    }
                    finally {
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }

        public static string AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation {
            get {
                return ResourceManager.GetString("AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation", _resourceCulture);
            }
        }

        public static string AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption {
            get {
                return ResourceManager.GetString("AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption", _resourceCulture);
            }
        }

        public static string BasicProfileSettings_RotorChangeConfirmation {
            get {
                return ResourceManager.GetString("BasicProfileSettings_RotorChangeConfirmation", _resourceCulture);
            }
        }

        public static string DataGrid_SelectedColumnsDifferentFromPasteData {
            get {
                return ResourceManager.GetString("DataGrid_SelectedColumnsDifferentFromPasteData", _resourceCulture);
            }
        }

        public static string DataGrid_SelectedRowsCountDifferentFromPasteData {
            get {
                return ResourceManager.GetString("DataGrid_SelectedRowsCountDifferentFromPasteData", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionAdded {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionAdded", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionAutogainTemperature {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionAutogainTemperature", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionAutogainTimepoint {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionAutogainTimepoint", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionChannelChanged {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionChannelChanged", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionGainSettingsChanged {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionGainSettingsChanged", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionGainValueChanged {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionGainValueChanged", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionMaxFluorescence {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionMaxFluorescence", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionMaxGain {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionMaxGain", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionMinFluorescence {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionMinFluorescence", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionMinGain {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionMinGain", _resourceCulture);
            }
        }

        public static string Experiment_AcquisitionRemoved {
            get {
                return ResourceManager.GetString("Experiment_AcquisitionRemoved", _resourceCulture);
            }
        }

        public static string Experiment_AddedTarget {
            get {
                return ResourceManager.GetString("Experiment_AddedTarget", _resourceCulture);
            }
        }

        public static string Experiment_AnalysisAdded {
            get {
                return ResourceManager.GetString("Experiment_AnalysisAdded", _resourceCulture);
            }
        }

        public static string Experiment_AnalysisRemoved {
            get {
                return ResourceManager.GetString("Experiment_AnalysisRemoved", _resourceCulture);
            }
        }

        public static string Experiment_CarrierChanged {
            get {
                return ResourceManager.GetString("Experiment_CarrierChanged", _resourceCulture);
            }
        }

        public static string Experiment_CommentChanged {
            get {
                return ResourceManager.GetString("Experiment_CommentChanged", _resourceCulture);
            }
        }

        public static string Experiment_CustomChannelAdded {
            get {
                return ResourceManager.GetString("Experiment_CustomChannelAdded", _resourceCulture);
            }
        }

        public static string Experiment_CustomChannelRemoved {
            get {
                return ResourceManager.GetString("Experiment_CustomChannelRemoved", _resourceCulture);
            }
        }

        public static string Experiment_Cycling_CycleStepTemperatureChanged {
            get {
                return ResourceManager.GetString("Experiment_Cycling_CycleStepTemperatureChanged", _resourceCulture);
            }
        }

        public static string Experiment_CyclingAdded {
            get {
                return ResourceManager.GetString("Experiment_CyclingAdded", _resourceCulture);
            }
        }

        public static string Experiment_CyclingRemoved {
            get {
                return ResourceManager.GetString("Experiment_CyclingRemoved", _resourceCulture);
            }
        }

        public static string Experiment_EmptyExperiment_Created {
            get {
                return ResourceManager.GetString("Experiment_EmptyExperiment_Created", _resourceCulture);
            }
        }

        public static string Experiment_ExperimentCreatedFromExperimentFile {
            get {
                return ResourceManager.GetString("Experiment_ExperimentCreatedFromExperimentFile", _resourceCulture);
            }
        }

        public static string Experiment_ExperimentCreatedFromFile {
            get {
                return ResourceManager.GetString("Experiment_ExperimentCreatedFromFile", _resourceCulture);
            }
        }

        public static string Experiment_ExperimentCreatedFromTemplateFile {
            get {
                return ResourceManager.GetString("Experiment_ExperimentCreatedFromTemplateFile", _resourceCulture);
            }
        }

        public static string Experiment_ExperimentImportedFromFile {
            get {
                return ResourceManager.GetString("Experiment_ExperimentImportedFromFile", _resourceCulture);
            }
        }

        public static string Experiment_HoldAdded {
            get {
                return ResourceManager.GetString("Experiment_HoldAdded", _resourceCulture);
            }
        }

        public static string Experiment_HoldRemoved {
            get {
                return ResourceManager.GetString("Experiment_HoldRemoved", _resourceCulture);
            }
        }

        public static string Experiment_HoldTemperatureChanged {
            get {
                return ResourceManager.GetString("Experiment_HoldTemperatureChanged", _resourceCulture);
            }
        }

        public static string Experiment_HRMAdded {
            get {
                return ResourceManager.GetString("Experiment_HRMAdded", _resourceCulture);
            }
        }

        public static string Experiment_HRMHybridAdded {
            get {
                return ResourceManager.GetString("Experiment_HRMHybridAdded", _resourceCulture);
            }
        }

        public static string Experiment_HRMHybridremoved {
            get {
                return ResourceManager.GetString("Experiment_HRMHybridremoved", _resourceCulture);
            }
        }

        public static string Experiment_HRMremoved {
            get {
                return ResourceManager.GetString("Experiment_HRMremoved", _resourceCulture);
            }
        }

        public static string Experiment_HybridAdded {
            get {
                return ResourceManager.GetString("Experiment_HybridAdded", _resourceCulture);
            }
        }

        public static string Experiment_Hybridremoved {
            get {
                return ResourceManager.GetString("Experiment_Hybridremoved", _resourceCulture);
            }
        }

        public static string Experiment_Import_Error {
            get {
                return ResourceManager.GetString("Experiment_Import_Error", _resourceCulture);
            }
        }

        public static string Experiment_KitAdded {
            get {
                return ResourceManager.GetString("Experiment_KitAdded", _resourceCulture);
            }
        }

        public static string Experiment_KitRemoved {
            get {
                return ResourceManager.GetString("Experiment_KitRemoved", _resourceCulture);
            }
        }

        public static string Experiment_MaximumNumberOfAnalysesReached {
            get {
                return ResourceManager.GetString("Experiment_MaximumNumberOfAnalysesReached", _resourceCulture);
            }
        }

        public static string Experiment_MeltAdded {
            get {
                return ResourceManager.GetString("Experiment_MeltAdded", _resourceCulture);
            }
        }

        public static string Experiment_MeltEndTemperatureChanged {
            get {
                return ResourceManager.GetString("Experiment_MeltEndTemperatureChanged", _resourceCulture);
            }
        }

        public static string Experiment_MeltRemoved {
            get {
                return ResourceManager.GetString("Experiment_MeltRemoved", _resourceCulture);
            }
        }

        public static string Experiment_MeltStartTemperatureChanged {
            get {
                return ResourceManager.GetString("Experiment_MeltStartTemperatureChanged", _resourceCulture);
            }
        }

        public static string Experiment_MeltTemperatureDeltaChanged {
            get {
                return ResourceManager.GetString("Experiment_MeltTemperatureDeltaChanged", _resourceCulture);
            }
        }

        public static string Experiment_NumberOfCyclesForCyclingChanged {
            get {
                return ResourceManager.GetString("Experiment_NumberOfCyclesForCyclingChanged", _resourceCulture);
            }
        }

        public static string Experiment_OperatorChanged {
            get {
                return ResourceManager.GetString("Experiment_OperatorChanged", _resourceCulture);
            }
        }

        public static string Experiment_RalsatraKit_ExpiryDateChanged {
            get {
                return ResourceManager.GetString("Experiment_RalsatraKit_ExpiryDateChanged", _resourceCulture);
            }
        }

        public static string Experiment_RalsatraKit_LotNumberChanged {
            get {
                return ResourceManager.GetString("Experiment_RalsatraKit_LotNumberChanged", _resourceCulture);
            }
        }

        public static string Experiment_ReactionVolumeChanged {
            get {
                return ResourceManager.GetString("Experiment_ReactionVolumeChanged", _resourceCulture);
            }
        }

        public static string Experiment_RunProfileImported {
            get {
                return ResourceManager.GetString("Experiment_RunProfileImported", _resourceCulture);
            }
        }

        public static string Experiment_RunStarted {
            get {
                return ResourceManager.GetString("Experiment_RunStarted", _resourceCulture);
            }
        }

        public static string Experiment_RunStarting {
            get {
                return ResourceManager.GetString("Experiment_RunStarting", _resourceCulture);
            }
        }

        public static string Experiment_SavedAs {
            get {
                return ResourceManager.GetString("Experiment_SavedAs", _resourceCulture);
            }
        }

        public static string Experiment_SkipCurrentPhase {
            get {
                return ResourceManager.GetString("Experiment_SkipCurrentPhase", _resourceCulture);
            }
        }

        public static string Experiment_StopRun {
            get {
                return ResourceManager.GetString("Experiment_StopRun", _resourceCulture);
            }
        }

        public static string Experiment_StopRun_Confirmation {
            get {
                return ResourceManager.GetString("Experiment_StopRun_Confirmation", _resourceCulture);
            }
        }

        public static string Experiment_TargetNameChanged {
            get {
                return ResourceManager.GetString("Experiment_TargetNameChanged", _resourceCulture);
            }
        }

        public static string Experiment_TargetTypeChanged {
            get {
                return ResourceManager.GetString("Experiment_TargetTypeChanged", _resourceCulture);
            }
        }

        public static string Experiment_UnsavedChanges {
            get {
                return ResourceManager.GetString("Experiment_UnsavedChanges", _resourceCulture);
            }
        }

        public static string Experiment_UnsavedSamples {
            get {
                return ResourceManager.GetString("Experiment_UnsavedSamples", _resourceCulture);
            }
        }

        public static string Experiment_UserDefindedSampleGroups_NotUsed {
            get {
                return ResourceManager.GetString("Experiment_UserDefindedSampleGroups_NotUsed", _resourceCulture);
            }
        }

        public static string Experiment_UserDefindedSampleGroups_Used {
            get {
                return ResourceManager.GetString("Experiment_UserDefindedSampleGroups_Used", _resourceCulture);
            }
        }

        public static string Experiment_UserDefindedTargets_NotUsed {
            get {
                return ResourceManager.GetString("Experiment_UserDefindedTargets_NotUsed", _resourceCulture);
            }
        }

        public static string Experiment_UserDefindedTargets_Used {
            get {
                return ResourceManager.GetString("Experiment_UserDefindedTargets_Used", _resourceCulture);
            }
        }

        public static string ExperimentController_SerializationWarnings {
            get {
                return ResourceManager.GetString("ExperimentController_SerializationWarnings", _resourceCulture);
            }
        }

        public static string ExperimentController_SignatureCheckFailedAborted {
            get {
                return ResourceManager.GetString("ExperimentController_SignatureCheckFailedAborted", _resourceCulture);
            }
        }

        public static string ExperimentController_SignatureCheckFailedContinued {
            get {
                return ResourceManager.GetString("ExperimentController_SignatureCheckFailedContinued", _resourceCulture);
            }
        }

        public static string ExperimentController_SignatureCheckFailedLogWarning {
            get {
                return ResourceManager.GetString("ExperimentController_SignatureCheckFailedLogWarning", _resourceCulture);
            }
        }

        public static string ExperimentController_SignatureCheckFailedUserMessage {
            get {
                return ResourceManager.GetString("ExperimentController_SignatureCheckFailedUserMessage", _resourceCulture);
            }
        }

        public static string ExperimentController_TemplateSignatureCheckFailedUserMessage {
            get {
                return ResourceManager.GetString("ExperimentController_TemplateSignatureCheckFailedUserMessage", _resourceCulture);
            }
        }

        public static string ExperimentController_ValidationWarningLongRangeCyclesExceedCycles {
            get {
                return ResourceManager.GetString("ExperimentController_ValidationWarningLongRangeCyclesExceedCycles", _resourceCulture);
            }
        }

        public static string ExperimentController_ValidationWarningTouchdownCyclesExceedCycles {
            get {
                return ResourceManager.GetString("ExperimentController_ValidationWarningTouchdownCyclesExceedCycles", _resourceCulture);
            }
        }

        public static string ExperimentEnvironmentTabViewModel_TooManyTabs {
            get {
                return ResourceManager.GetString("ExperimentEnvironmentTabViewModel_TooManyTabs", _resourceCulture);
            }
        }

        public static string Experiments_CannotOpenAllFiles {
            get {
                return ResourceManager.GetString("Experiments_CannotOpenAllFiles", _resourceCulture);
            }
        }

        public static string ImportSmpFile_DisabledDueToAnalysis {
            get {
                return ResourceManager.GetString("ImportSmpFile_DisabledDueToAnalysis", _resourceCulture);
            }
        }

        public static string ImportSmpFileDetails_NoPageSelected_Error {
            get {
                return ResourceManager.GetString("ImportSmpFileDetails_NoPageSelected_Error", _resourceCulture);
            }
        }

        public static string LoadExperiment_Error {
            get {
                return ResourceManager.GetString("LoadExperiment_Error", _resourceCulture);
            }
        }

        public static string logMessage_runCanceledForExperiment {
            get {
                return ResourceManager.GetString("logMessage_runCanceledForExperiment", _resourceCulture);
            }
        }

        public static string logMessage_runStartedForExperiment {
            get {
                return ResourceManager.GetString("logMessage_runStartedForExperiment", _resourceCulture);
            }
        }

        public static string Run_Status_Changed {
            get {
                return ResourceManager.GetString("Run_Status_Changed", _resourceCulture);
            }
        }

        public static string RunExecuting_ExperimentCannotClose {
            get {
                return ResourceManager.GetString("RunExecuting_ExperimentCannotClose", _resourceCulture);
            }
        }

        public static string RunProfileViewModel_ClickAutoGain {
            get {
                return ResourceManager.GetString("RunProfileViewModel_ClickAutoGain", _resourceCulture);
            }
        }

        public static string RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption {
            get {
                return ResourceManager.GetString("RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption", _resourceCulture);
            }
        }

        public static string RunProfileViewModel_DuplicateAcquisitionConfirmation {
            get {
                return ResourceManager.GetString("RunProfileViewModel_DuplicateAcquisitionConfirmation", _resourceCulture);
            }
        }

        public static string RunViewModel_NewAutogainData {
            get {
                return ResourceManager.GetString("RunViewModel_NewAutogainData", _resourceCulture);
            }
        }

        public static string RunViewModel_NewAutogainData_Melt {
            get {
                return ResourceManager.GetString("RunViewModel_NewAutogainData_Melt", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_Concentration {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_Concentration", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_ConcentrationValue {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_ConcentrationValue", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_Name {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_Name", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_Sample {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_Sample", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_SampleGroupAdded {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_SampleGroupAdded", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_SampleGroupRemoved {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_SampleGroupRemoved", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_SampleType {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_SampleType", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_SelectedForAutogain {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_SelectedForAutogain", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_TargetChanged {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_TargetChanged", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_Type {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_Type", _resourceCulture);
            }
        }

        public static string Sample_TubeDetailsChanged_Well {
            get {
                return ResourceManager.GetString("Sample_TubeDetailsChanged_Well", _resourceCulture);
            }
        }

        public static string SampleGroup_Added {
            get {
                return ResourceManager.GetString("SampleGroup_Added", _resourceCulture);
            }
        }

        public static string SampleGroup_Removed {
            get {
                return ResourceManager.GetString("SampleGroup_Removed", _resourceCulture);
            }
        }

        public static string SampleGroup_Renamed {
            get {
                return ResourceManager.GetString("SampleGroup_Renamed", _resourceCulture);
            }
        }

        public static string SampleLayout_AutomaticAutogainSelection {
            get {
                return ResourceManager.GetString("SampleLayout_AutomaticAutogainSelection", _resourceCulture);
            }
        }

        public static string SmpFile_ImportedFile {
            get {
                return ResourceManager.GetString("SmpFile_ImportedFile", _resourceCulture);
            }
        }

        public static string StartRunViewModel_NoCyclerAttached {
            get {
                return ResourceManager.GetString("StartRunViewModel_NoCyclerAttached", _resourceCulture);
            }
        }

        public static string TargetsTableViewModel_DeleteUserTargetConfirmation {
            get {
                return ResourceManager.GetString("TargetsTableViewModel_DeleteUserTargetConfirmation", _resourceCulture);
            }
        }

        public static string TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption {
            get {
                return ResourceManager.GetString("TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption", _resourceCulture);
            }
        }

        public static string TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation {
            get {
                return ResourceManager.GetString("TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation", _resourceCulture);
            }
        }

        public static string TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption {
            get {
                return ResourceManager.GetString("TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption", _resourceCulture);
            }
        }

        public static string TargetsTableViewModel_TurnOffUserTargetsConfirmation {
            get {
                return ResourceManager.GetString("TargetsTableViewModel_TurnOffUserTargetsConfirmation", _resourceCulture);
            }
        }

        public static string TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption {
            get {
                return ResourceManager.GetString("TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption", _resourceCulture);
            }
        }

        public static string TemperatureChart_MaxTemperature_RangeError {
            get {
                return ResourceManager.GetString("TemperatureChart_MaxTemperature_RangeError", _resourceCulture);
            }
        }

        public static string TemperatureChart_MinMaxTemperatureScale_Error {
            get {
                return ResourceManager.GetString("TemperatureChart_MinMaxTemperatureScale_Error", _resourceCulture);
            }
        }

        public static string TemperatureChart_MinTemperature_RangeError {
            get {
                return ResourceManager.GetString("TemperatureChart_MinTemperature_RangeError", _resourceCulture);
            }
        }

        public static string VisifireChartException_InvalidTemperatureScale_Caption {
            get {
                return ResourceManager.GetString("VisifireChartException_InvalidTemperatureScale_Caption", _resourceCulture);
            }
        }

        public static string VisifireChartException_InvalidTemperatureScale_Error {
            get {
                return ResourceManager.GetString("VisifireChartException_InvalidTemperatureScale_Error", _resourceCulture);
            }
        }

        /// <summary>
        ///   Message key for the resources
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        public class ResourceNames {

            public const string AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation = "AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation";

            public const string AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption = "AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption";

            public const string BasicProfileSettings_RotorChangeConfirmation = "BasicProfileSettings_RotorChangeConfirmation";

            public const string DataGrid_SelectedColumnsDifferentFromPasteData = "DataGrid_SelectedColumnsDifferentFromPasteData";

            public const string DataGrid_SelectedRowsCountDifferentFromPasteData = "DataGrid_SelectedRowsCountDifferentFromPasteData";

            public const string Experiment_AcquisitionAdded = "Experiment_AcquisitionAdded";

            public const string Experiment_AcquisitionAutogainTemperature = "Experiment_AcquisitionAutogainTemperature";

            public const string Experiment_AcquisitionAutogainTimepoint = "Experiment_AcquisitionAutogainTimepoint";

            public const string Experiment_AcquisitionChannelChanged = "Experiment_AcquisitionChannelChanged";

            public const string Experiment_AcquisitionGainSettingsChanged = "Experiment_AcquisitionGainSettingsChanged";

            public const string Experiment_AcquisitionGainValueChanged = "Experiment_AcquisitionGainValueChanged";

            public const string Experiment_AcquisitionMaxFluorescence = "Experiment_AcquisitionMaxFluorescence";

            public const string Experiment_AcquisitionMaxGain = "Experiment_AcquisitionMaxGain";

            public const string Experiment_AcquisitionMinFluorescence = "Experiment_AcquisitionMinFluorescence";

            public const string Experiment_AcquisitionMinGain = "Experiment_AcquisitionMinGain";

            public const string Experiment_AcquisitionRemoved = "Experiment_AcquisitionRemoved";

            public const string Experiment_AddedTarget = "Experiment_AddedTarget";

            public const string Experiment_AnalysisAdded = "Experiment_AnalysisAdded";

            public const string Experiment_AnalysisRemoved = "Experiment_AnalysisRemoved";

            public const string Experiment_CarrierChanged = "Experiment_CarrierChanged";

            public const string Experiment_CommentChanged = "Experiment_CommentChanged";

            public const string Experiment_CustomChannelAdded = "Experiment_CustomChannelAdded";

            public const string Experiment_CustomChannelRemoved = "Experiment_CustomChannelRemoved";

            public const string Experiment_Cycling_CycleStepTemperatureChanged = "Experiment_Cycling_CycleStepTemperatureChanged";

            public const string Experiment_CyclingAdded = "Experiment_CyclingAdded";

            public const string Experiment_CyclingRemoved = "Experiment_CyclingRemoved";

            public const string Experiment_EmptyExperiment_Created = "Experiment_EmptyExperiment_Created";

            public const string Experiment_ExperimentCreatedFromExperimentFile = "Experiment_ExperimentCreatedFromExperimentFile";

            public const string Experiment_ExperimentCreatedFromFile = "Experiment_ExperimentCreatedFromFile";

            public const string Experiment_ExperimentCreatedFromTemplateFile = "Experiment_ExperimentCreatedFromTemplateFile";

            public const string Experiment_ExperimentImportedFromFile = "Experiment_ExperimentImportedFromFile";

            public const string Experiment_HoldAdded = "Experiment_HoldAdded";

            public const string Experiment_HoldRemoved = "Experiment_HoldRemoved";

            public const string Experiment_HoldTemperatureChanged = "Experiment_HoldTemperatureChanged";

            public const string Experiment_HRMAdded = "Experiment_HRMAdded";

            public const string Experiment_HRMHybridAdded = "Experiment_HRMHybridAdded";

            public const string Experiment_HRMHybridremoved = "Experiment_HRMHybridremoved";

            public const string Experiment_HRMremoved = "Experiment_HRMremoved";

            public const string Experiment_HybridAdded = "Experiment_HybridAdded";

            public const string Experiment_Hybridremoved = "Experiment_Hybridremoved";

            public const string Experiment_Import_Error = "Experiment_Import_Error";

            public const string Experiment_KitAdded = "Experiment_KitAdded";

            public const string Experiment_KitRemoved = "Experiment_KitRemoved";

            public const string Experiment_MaximumNumberOfAnalysesReached = "Experiment_MaximumNumberOfAnalysesReached";

            public const string Experiment_MeltAdded = "Experiment_MeltAdded";

            public const string Experiment_MeltEndTemperatureChanged = "Experiment_MeltEndTemperatureChanged";

            public const string Experiment_MeltRemoved = "Experiment_MeltRemoved";

            public const string Experiment_MeltStartTemperatureChanged = "Experiment_MeltStartTemperatureChanged";

            public const string Experiment_MeltTemperatureDeltaChanged = "Experiment_MeltTemperatureDeltaChanged";

            public const string Experiment_NumberOfCyclesForCyclingChanged = "Experiment_NumberOfCyclesForCyclingChanged";

            public const string Experiment_OperatorChanged = "Experiment_OperatorChanged";

            public const string Experiment_RalsatraKit_ExpiryDateChanged = "Experiment_RalsatraKit_ExpiryDateChanged";

            public const string Experiment_RalsatraKit_LotNumberChanged = "Experiment_RalsatraKit_LotNumberChanged";

            public const string Experiment_ReactionVolumeChanged = "Experiment_ReactionVolumeChanged";

            public const string Experiment_RunProfileImported = "Experiment_RunProfileImported";

            public const string Experiment_RunStarted = "Experiment_RunStarted";

            public const string Experiment_RunStarting = "Experiment_RunStarting";

            public const string Experiment_SavedAs = "Experiment_SavedAs";

            public const string Experiment_SkipCurrentPhase = "Experiment_SkipCurrentPhase";

            public const string Experiment_StopRun = "Experiment_StopRun";

            public const string Experiment_StopRun_Confirmation = "Experiment_StopRun_Confirmation";

            public const string Experiment_TargetNameChanged = "Experiment_TargetNameChanged";

            public const string Experiment_TargetTypeChanged = "Experiment_TargetTypeChanged";

            public const string Experiment_UnsavedChanges = "Experiment_UnsavedChanges";

            public const string Experiment_UnsavedSamples = "Experiment_UnsavedSamples";

            public const string Experiment_UserDefindedSampleGroups_NotUsed = "Experiment_UserDefindedSampleGroups_NotUsed";

            public const string Experiment_UserDefindedSampleGroups_Used = "Experiment_UserDefindedSampleGroups_Used";

            public const string Experiment_UserDefindedTargets_NotUsed = "Experiment_UserDefindedTargets_NotUsed";

            public const string Experiment_UserDefindedTargets_Used = "Experiment_UserDefindedTargets_Used";

            public const string ExperimentController_SerializationWarnings = "ExperimentController_SerializationWarnings";

            public const string ExperimentController_SignatureCheckFailedAborted = "ExperimentController_SignatureCheckFailedAborted";

            public const string ExperimentController_SignatureCheckFailedContinued = "ExperimentController_SignatureCheckFailedContinued";

            public const string ExperimentController_SignatureCheckFailedLogWarning = "ExperimentController_SignatureCheckFailedLogWarning";

            public const string ExperimentController_SignatureCheckFailedUserMessage = "ExperimentController_SignatureCheckFailedUserMessage";

            public const string ExperimentController_TemplateSignatureCheckFailedUserMessage = "ExperimentController_TemplateSignatureCheckFailedUserMessage";

            public const string ExperimentController_ValidationWarningLongRangeCyclesExceedCycles = "ExperimentController_ValidationWarningLongRangeCyclesExceedCycles";

            public const string ExperimentController_ValidationWarningTouchdownCyclesExceedCycles = "ExperimentController_ValidationWarningTouchdownCyclesExceedCycles";

            public const string ExperimentEnvironmentTabViewModel_TooManyTabs = "ExperimentEnvironmentTabViewModel_TooManyTabs";

            public const string Experiments_CannotOpenAllFiles = "Experiments_CannotOpenAllFiles";

            public const string ImportSmpFile_DisabledDueToAnalysis = "ImportSmpFile_DisabledDueToAnalysis";

            public const string ImportSmpFileDetails_NoPageSelected_Error = "ImportSmpFileDetails_NoPageSelected_Error";

            public const string LoadExperiment_Error = "LoadExperiment_Error";

            public const string logMessage_runCanceledForExperiment = "logMessage_runCanceledForExperiment";

            public const string logMessage_runStartedForExperiment = "logMessage_runStartedForExperiment";

            public const string Run_Status_Changed = "Run_Status_Changed";

            public const string RunExecuting_ExperimentCannotClose = "RunExecuting_ExperimentCannotClose";

            public const string RunProfileViewModel_ClickAutoGain = "RunProfileViewModel_ClickAutoGain";

            public const string RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption = "RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption";

            public const string RunProfileViewModel_DuplicateAcquisitionConfirmation = "RunProfileViewModel_DuplicateAcquisitionConfirmation";

            public const string RunViewModel_NewAutogainData = "RunViewModel_NewAutogainData";

            public const string RunViewModel_NewAutogainData_Melt = "RunViewModel_NewAutogainData_Melt";

            public const string Sample_TubeDetailsChanged_Concentration = "Sample_TubeDetailsChanged_Concentration";

            public const string Sample_TubeDetailsChanged_ConcentrationValue = "Sample_TubeDetailsChanged_ConcentrationValue";

            public const string Sample_TubeDetailsChanged_Name = "Sample_TubeDetailsChanged_Name";

            public const string Sample_TubeDetailsChanged_Sample = "Sample_TubeDetailsChanged_Sample";

            public const string Sample_TubeDetailsChanged_SampleGroupAdded = "Sample_TubeDetailsChanged_SampleGroupAdded";

            public const string Sample_TubeDetailsChanged_SampleGroupRemoved = "Sample_TubeDetailsChanged_SampleGroupRemoved";

            public const string Sample_TubeDetailsChanged_SampleType = "Sample_TubeDetailsChanged_SampleType";

            public const string Sample_TubeDetailsChanged_SelectedForAutogain = "Sample_TubeDetailsChanged_SelectedForAutogain";

            public const string Sample_TubeDetailsChanged_TargetChanged = "Sample_TubeDetailsChanged_TargetChanged";

            public const string Sample_TubeDetailsChanged_Type = "Sample_TubeDetailsChanged_Type";

            public const string Sample_TubeDetailsChanged_Well = "Sample_TubeDetailsChanged_Well";

            public const string SampleGroup_Added = "SampleGroup_Added";

            public const string SampleGroup_Removed = "SampleGroup_Removed";

            public const string SampleGroup_Renamed = "SampleGroup_Renamed";

            public const string SampleLayout_AutomaticAutogainSelection = "SampleLayout_AutomaticAutogainSelection";

            public const string SmpFile_ImportedFile = "SmpFile_ImportedFile";

            public const string StartRunViewModel_NoCyclerAttached = "StartRunViewModel_NoCyclerAttached";

            public const string TargetsTableViewModel_DeleteUserTargetConfirmation = "TargetsTableViewModel_DeleteUserTargetConfirmation";

            public const string TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption = "TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption";

            public const string TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation = "TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation";

            public const string TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption = "TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption";

            public const string TargetsTableViewModel_TurnOffUserTargetsConfirmation = "TargetsTableViewModel_TurnOffUserTargetsConfirmation";

            public const string TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption = "TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption";

            public const string TemperatureChart_MaxTemperature_RangeError = "TemperatureChart_MaxTemperature_RangeError";

            public const string TemperatureChart_MinMaxTemperatureScale_Error = "TemperatureChart_MinMaxTemperatureScale_Error";

            public const string TemperatureChart_MinTemperature_RangeError = "TemperatureChart_MinTemperature_RangeError";

            public const string VisifireChartException_InvalidTemperatureScale_Caption = "VisifireChartException_InvalidTemperatureScale_Caption";

            public const string VisifireChartException_InvalidTemperatureScale_Error = "VisifireChartException_InvalidTemperatureScale_Error";
        }
        
        /// <summary>
        /// Message key for the resources
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        public class MessageKeys {
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _BasicProfileSettings_RotorChangeConfirmation;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _DataGrid_SelectedColumnsDifferentFromPasteData;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _DataGrid_SelectedRowsCountDifferentFromPasteData;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionAutogainTemperature;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionAutogainTimepoint;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionChannelChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionGainSettingsChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionGainValueChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionMaxFluorescence;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionMaxGain;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionMinFluorescence;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionMinGain;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AcquisitionRemoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AddedTarget;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AnalysisAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_AnalysisRemoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_CarrierChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_CommentChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_CustomChannelAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_CustomChannelRemoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_Cycling_CycleStepTemperatureChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_CyclingAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_CyclingRemoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_EmptyExperiment_Created;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_ExperimentCreatedFromExperimentFile;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_ExperimentCreatedFromFile;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_ExperimentCreatedFromTemplateFile;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_ExperimentImportedFromFile;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_HoldAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_HoldRemoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_HoldTemperatureChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_HRMAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_HRMHybridAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_HRMHybridremoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_HRMremoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_HybridAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_Hybridremoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_Import_Error;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_KitAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_KitRemoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_MaximumNumberOfAnalysesReached;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_MeltAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_MeltEndTemperatureChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_MeltRemoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_MeltStartTemperatureChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_MeltTemperatureDeltaChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_NumberOfCyclesForCyclingChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_OperatorChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_RalsatraKit_ExpiryDateChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_RalsatraKit_LotNumberChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_ReactionVolumeChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_RunProfileImported;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_RunStarted;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_RunStarting;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_SavedAs;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_SkipCurrentPhase;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_StopRun;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_StopRun_Confirmation;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_TargetNameChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_TargetTypeChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_UnsavedChanges;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_UnsavedSamples;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_UserDefindedSampleGroups_NotUsed;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_UserDefindedSampleGroups_Used;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_UserDefindedTargets_NotUsed;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiment_UserDefindedTargets_Used;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentController_SerializationWarnings;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentController_SignatureCheckFailedAborted;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentController_SignatureCheckFailedContinued;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentController_SignatureCheckFailedLogWarning;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentController_SignatureCheckFailedUserMessage;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentController_TemplateSignatureCheckFailedUserMessage;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentController_ValidationWarningLongRangeCyclesExceedCycles;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentController_ValidationWarningTouchdownCyclesExceedCycles;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentEnvironmentTabViewModel_TooManyTabs;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Experiments_CannotOpenAllFiles;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ImportSmpFile_DisabledDueToAnalysis;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ImportSmpFileDetails_NoPageSelected_Error;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _LoadExperiment_Error;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _logMessage_runCanceledForExperiment;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _logMessage_runStartedForExperiment;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Run_Status_Changed;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RunExecuting_ExperimentCannotClose;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RunProfileViewModel_ClickAutoGain;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RunProfileViewModel_DuplicateAcquisitionConfirmation;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RunViewModel_NewAutogainData;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RunViewModel_NewAutogainData_Melt;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_Concentration;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_ConcentrationValue;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_Name;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_Sample;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_SampleGroupAdded;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_SampleGroupRemoved;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_SampleType;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_SelectedForAutogain;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_TargetChanged;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_Type;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Sample_TubeDetailsChanged_Well;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SampleGroup_Added;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SampleGroup_Removed;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SampleGroup_Renamed;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SampleLayout_AutomaticAutogainSelection;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SmpFile_ImportedFile;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _StartRunViewModel_NoCyclerAttached;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _TargetsTableViewModel_DeleteUserTargetConfirmation;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _TargetsTableViewModel_TurnOffUserTargetsConfirmation;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureChart_MaxTemperature_RangeError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureChart_MinMaxTemperatureScale_Error;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureChart_MinTemperature_RangeError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _VisifireChartException_InvalidTemperatureScale_Caption;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _VisifireChartException_InvalidTemperatureScale_Error;

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation {
                get {
                    return _AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption {
                get {
                    return _AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey BasicProfileSettings_RotorChangeConfirmation {
                get {
                    return _BasicProfileSettings_RotorChangeConfirmation;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DataGrid_SelectedColumnsDifferentFromPasteData {
                get {
                    return _DataGrid_SelectedColumnsDifferentFromPasteData;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DataGrid_SelectedRowsCountDifferentFromPasteData {
                get {
                    return _DataGrid_SelectedRowsCountDifferentFromPasteData;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionAdded {
                get {
                    return _Experiment_AcquisitionAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionAutogainTemperature {
                get {
                    return _Experiment_AcquisitionAutogainTemperature;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionAutogainTimepoint {
                get {
                    return _Experiment_AcquisitionAutogainTimepoint;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionChannelChanged {
                get {
                    return _Experiment_AcquisitionChannelChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionGainSettingsChanged {
                get {
                    return _Experiment_AcquisitionGainSettingsChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionGainValueChanged {
                get {
                    return _Experiment_AcquisitionGainValueChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionMaxFluorescence {
                get {
                    return _Experiment_AcquisitionMaxFluorescence;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionMaxGain {
                get {
                    return _Experiment_AcquisitionMaxGain;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionMinFluorescence {
                get {
                    return _Experiment_AcquisitionMinFluorescence;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionMinGain {
                get {
                    return _Experiment_AcquisitionMinGain;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AcquisitionRemoved {
                get {
                    return _Experiment_AcquisitionRemoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AddedTarget {
                get {
                    return _Experiment_AddedTarget;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AnalysisAdded {
                get {
                    return _Experiment_AnalysisAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_AnalysisRemoved {
                get {
                    return _Experiment_AnalysisRemoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_CarrierChanged {
                get {
                    return _Experiment_CarrierChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_CommentChanged {
                get {
                    return _Experiment_CommentChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_CustomChannelAdded {
                get {
                    return _Experiment_CustomChannelAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_CustomChannelRemoved {
                get {
                    return _Experiment_CustomChannelRemoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_Cycling_CycleStepTemperatureChanged {
                get {
                    return _Experiment_Cycling_CycleStepTemperatureChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_CyclingAdded {
                get {
                    return _Experiment_CyclingAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_CyclingRemoved {
                get {
                    return _Experiment_CyclingRemoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_EmptyExperiment_Created {
                get {
                    return _Experiment_EmptyExperiment_Created;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_ExperimentCreatedFromExperimentFile {
                get {
                    return _Experiment_ExperimentCreatedFromExperimentFile;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_ExperimentCreatedFromFile {
                get {
                    return _Experiment_ExperimentCreatedFromFile;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_ExperimentCreatedFromTemplateFile {
                get {
                    return _Experiment_ExperimentCreatedFromTemplateFile;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_ExperimentImportedFromFile {
                get {
                    return _Experiment_ExperimentImportedFromFile;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_HoldAdded {
                get {
                    return _Experiment_HoldAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_HoldRemoved {
                get {
                    return _Experiment_HoldRemoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_HoldTemperatureChanged {
                get {
                    return _Experiment_HoldTemperatureChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_HRMAdded {
                get {
                    return _Experiment_HRMAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_HRMHybridAdded {
                get {
                    return _Experiment_HRMHybridAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_HRMHybridremoved {
                get {
                    return _Experiment_HRMHybridremoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_HRMremoved {
                get {
                    return _Experiment_HRMremoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_HybridAdded {
                get {
                    return _Experiment_HybridAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_Hybridremoved {
                get {
                    return _Experiment_Hybridremoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_Import_Error {
                get {
                    return _Experiment_Import_Error;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_KitAdded {
                get {
                    return _Experiment_KitAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_KitRemoved {
                get {
                    return _Experiment_KitRemoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_MaximumNumberOfAnalysesReached {
                get {
                    return _Experiment_MaximumNumberOfAnalysesReached;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_MeltAdded {
                get {
                    return _Experiment_MeltAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_MeltEndTemperatureChanged {
                get {
                    return _Experiment_MeltEndTemperatureChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_MeltRemoved {
                get {
                    return _Experiment_MeltRemoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_MeltStartTemperatureChanged {
                get {
                    return _Experiment_MeltStartTemperatureChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_MeltTemperatureDeltaChanged {
                get {
                    return _Experiment_MeltTemperatureDeltaChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_NumberOfCyclesForCyclingChanged {
                get {
                    return _Experiment_NumberOfCyclesForCyclingChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_OperatorChanged {
                get {
                    return _Experiment_OperatorChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_RalsatraKit_ExpiryDateChanged {
                get {
                    return _Experiment_RalsatraKit_ExpiryDateChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_RalsatraKit_LotNumberChanged {
                get {
                    return _Experiment_RalsatraKit_LotNumberChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_ReactionVolumeChanged {
                get {
                    return _Experiment_ReactionVolumeChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_RunProfileImported {
                get {
                    return _Experiment_RunProfileImported;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_RunStarted {
                get {
                    return _Experiment_RunStarted;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_RunStarting {
                get {
                    return _Experiment_RunStarting;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_SavedAs {
                get {
                    return _Experiment_SavedAs;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_SkipCurrentPhase {
                get {
                    return _Experiment_SkipCurrentPhase;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_StopRun {
                get {
                    return _Experiment_StopRun;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_StopRun_Confirmation {
                get {
                    return _Experiment_StopRun_Confirmation;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_TargetNameChanged {
                get {
                    return _Experiment_TargetNameChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_TargetTypeChanged {
                get {
                    return _Experiment_TargetTypeChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_UnsavedChanges {
                get {
                    return _Experiment_UnsavedChanges;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_UnsavedSamples {
                get {
                    return _Experiment_UnsavedSamples;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_UserDefindedSampleGroups_NotUsed {
                get {
                    return _Experiment_UserDefindedSampleGroups_NotUsed;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_UserDefindedSampleGroups_Used {
                get {
                    return _Experiment_UserDefindedSampleGroups_Used;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_UserDefindedTargets_NotUsed {
                get {
                    return _Experiment_UserDefindedTargets_NotUsed;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_UserDefindedTargets_Used {
                get {
                    return _Experiment_UserDefindedTargets_Used;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_SerializationWarnings {
                get {
                    return _ExperimentController_SerializationWarnings;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_SignatureCheckFailedAborted {
                get {
                    return _ExperimentController_SignatureCheckFailedAborted;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_SignatureCheckFailedContinued {
                get {
                    return _ExperimentController_SignatureCheckFailedContinued;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_SignatureCheckFailedLogWarning {
                get {
                    return _ExperimentController_SignatureCheckFailedLogWarning;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_SignatureCheckFailedUserMessage {
                get {
                    return _ExperimentController_SignatureCheckFailedUserMessage;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_TemplateSignatureCheckFailedUserMessage {
                get {
                    return _ExperimentController_TemplateSignatureCheckFailedUserMessage;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_ValidationWarningLongRangeCyclesExceedCycles {
                get {
                    return _ExperimentController_ValidationWarningLongRangeCyclesExceedCycles;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_ValidationWarningTouchdownCyclesExceedCycles {
                get {
                    return _ExperimentController_ValidationWarningTouchdownCyclesExceedCycles;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentEnvironmentTabViewModel_TooManyTabs {
                get {
                    return _ExperimentEnvironmentTabViewModel_TooManyTabs;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiments_CannotOpenAllFiles {
                get {
                    return _Experiments_CannotOpenAllFiles;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ImportSmpFile_DisabledDueToAnalysis {
                get {
                    return _ImportSmpFile_DisabledDueToAnalysis;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ImportSmpFileDetails_NoPageSelected_Error {
                get {
                    return _ImportSmpFileDetails_NoPageSelected_Error;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey LoadExperiment_Error {
                get {
                    return _LoadExperiment_Error;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey logMessage_runCanceledForExperiment {
                get {
                    return _logMessage_runCanceledForExperiment;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey logMessage_runStartedForExperiment {
                get {
                    return _logMessage_runStartedForExperiment;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Run_Status_Changed {
                get {
                    return _Run_Status_Changed;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RunExecuting_ExperimentCannotClose {
                get {
                    return _RunExecuting_ExperimentCannotClose;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RunProfileViewModel_ClickAutoGain {
                get {
                    return _RunProfileViewModel_ClickAutoGain;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption {
                get {
                    return _RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RunProfileViewModel_DuplicateAcquisitionConfirmation {
                get {
                    return _RunProfileViewModel_DuplicateAcquisitionConfirmation;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RunViewModel_NewAutogainData {
                get {
                    return _RunViewModel_NewAutogainData;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RunViewModel_NewAutogainData_Melt {
                get {
                    return _RunViewModel_NewAutogainData_Melt;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_Concentration {
                get {
                    return _Sample_TubeDetailsChanged_Concentration;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_ConcentrationValue {
                get {
                    return _Sample_TubeDetailsChanged_ConcentrationValue;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_Name {
                get {
                    return _Sample_TubeDetailsChanged_Name;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_Sample {
                get {
                    return _Sample_TubeDetailsChanged_Sample;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_SampleGroupAdded {
                get {
                    return _Sample_TubeDetailsChanged_SampleGroupAdded;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_SampleGroupRemoved {
                get {
                    return _Sample_TubeDetailsChanged_SampleGroupRemoved;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_SampleType {
                get {
                    return _Sample_TubeDetailsChanged_SampleType;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_SelectedForAutogain {
                get {
                    return _Sample_TubeDetailsChanged_SelectedForAutogain;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_TargetChanged {
                get {
                    return _Sample_TubeDetailsChanged_TargetChanged;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_Type {
                get {
                    return _Sample_TubeDetailsChanged_Type;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Sample_TubeDetailsChanged_Well {
                get {
                    return _Sample_TubeDetailsChanged_Well;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SampleGroup_Added {
                get {
                    return _SampleGroup_Added;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SampleGroup_Removed {
                get {
                    return _SampleGroup_Removed;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SampleGroup_Renamed {
                get {
                    return _SampleGroup_Renamed;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SampleLayout_AutomaticAutogainSelection {
                get {
                    return _SampleLayout_AutomaticAutogainSelection;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SmpFile_ImportedFile {
                get {
                    return _SmpFile_ImportedFile;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey StartRunViewModel_NoCyclerAttached {
                get {
                    return _StartRunViewModel_NoCyclerAttached;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey TargetsTableViewModel_DeleteUserTargetConfirmation {
                get {
                    return _TargetsTableViewModel_DeleteUserTargetConfirmation;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption {
                get {
                    return _TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation {
                get {
                    return _TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption {
                get {
                    return _TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey TargetsTableViewModel_TurnOffUserTargetsConfirmation {
                get {
                    return _TargetsTableViewModel_TurnOffUserTargetsConfirmation;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption {
                get {
                    return _TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureChart_MaxTemperature_RangeError {
                get {
                    return _TemperatureChart_MaxTemperature_RangeError;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureChart_MinMaxTemperatureScale_Error {
                get {
                    return _TemperatureChart_MinMaxTemperatureScale_Error;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureChart_MinTemperature_RangeError {
                get {
                    return _TemperatureChart_MinTemperature_RangeError;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey VisifireChartException_InvalidTemperatureScale_Caption {
                get {
                    return _VisifireChartException_InvalidTemperatureScale_Caption;
                }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey VisifireChartException_InvalidTemperatureScale_Error {
                get {
                    return _VisifireChartException_InvalidTemperatureScale_Error;
                }
            }

            static MessageKeys() {
                _AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation, 20046000);
                _AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption, 20046001);
                _BasicProfileSettings_RotorChangeConfirmation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.BasicProfileSettings_RotorChangeConfirmation, 20046002);
                _DataGrid_SelectedColumnsDifferentFromPasteData = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.DataGrid_SelectedColumnsDifferentFromPasteData, 20046083);
                _DataGrid_SelectedRowsCountDifferentFromPasteData = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.DataGrid_SelectedRowsCountDifferentFromPasteData, 20046122);
                _Experiment_AcquisitionAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionAdded, 20046045);
                _Experiment_AcquisitionAutogainTemperature = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionAutogainTemperature, 20046109);
                _Experiment_AcquisitionAutogainTimepoint = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionAutogainTimepoint, 20046110);
                _Experiment_AcquisitionChannelChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionChannelChanged, 20046108);
                _Experiment_AcquisitionGainSettingsChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionGainSettingsChanged, 20046098);
                _Experiment_AcquisitionGainValueChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionGainValueChanged, 20046099);
                _Experiment_AcquisitionMaxFluorescence = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionMaxFluorescence, 20046111);
                _Experiment_AcquisitionMaxGain = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionMaxGain, 20046112);
                _Experiment_AcquisitionMinFluorescence = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionMinFluorescence, 20046113);
                _Experiment_AcquisitionMinGain = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionMinGain, 20046114);
                _Experiment_AcquisitionRemoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AcquisitionRemoved, 20046038);
                _Experiment_AddedTarget = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AddedTarget, 20046060);
                _Experiment_AnalysisAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AnalysisAdded, 20046076);
                _Experiment_AnalysisRemoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_AnalysisRemoved, 20046080);
                _Experiment_CarrierChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_CarrierChanged, 20046043);
                _Experiment_CommentChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_CommentChanged, 20046039);
                _Experiment_CustomChannelAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_CustomChannelAdded, 20046115);
                _Experiment_CustomChannelRemoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_CustomChannelRemoved, 20046116);
                _Experiment_Cycling_CycleStepTemperatureChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_Cycling_CycleStepTemperatureChanged, 20046094);
                _Experiment_CyclingAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_CyclingAdded, 20046046);
                _Experiment_CyclingRemoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_CyclingRemoved, 20046049);
                _Experiment_EmptyExperiment_Created = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_EmptyExperiment_Created, 20046026);
                _Experiment_ExperimentCreatedFromExperimentFile = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_ExperimentCreatedFromExperimentFile, 20046033);
                _Experiment_ExperimentCreatedFromFile = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_ExperimentCreatedFromFile, 20046027);
                _Experiment_ExperimentCreatedFromTemplateFile = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_ExperimentCreatedFromTemplateFile, 20046034);
                _Experiment_ExperimentImportedFromFile = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_ExperimentImportedFromFile, 20046028);
                _Experiment_HoldAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_HoldAdded, 20046047);
                _Experiment_HoldRemoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_HoldRemoved, 20046050);
                _Experiment_HoldTemperatureChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_HoldTemperatureChanged, 20046093);
                _Experiment_HRMAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_HRMAdded, 20046101);
                _Experiment_HRMHybridAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_HRMHybridAdded, 20046102);
                _Experiment_HRMHybridremoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_HRMHybridremoved, 20046103);
                _Experiment_HRMremoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_HRMremoved, 20046104);
                _Experiment_HybridAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_HybridAdded, 20046100);
                _Experiment_Hybridremoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_Hybridremoved, 20046105);
                _Experiment_Import_Error = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_Import_Error, 20046031);
                _Experiment_KitAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_KitAdded, 20046041);
                _Experiment_KitRemoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_KitRemoved, 20046042);
                _Experiment_MaximumNumberOfAnalysesReached = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_MaximumNumberOfAnalysesReached, 1230044);
                _Experiment_MeltAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_MeltAdded, 20046048);
                _Experiment_MeltEndTemperatureChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_MeltEndTemperatureChanged, 20046096);
                _Experiment_MeltRemoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_MeltRemoved, 20046051);
                _Experiment_MeltStartTemperatureChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_MeltStartTemperatureChanged, 20046095);
                _Experiment_MeltTemperatureDeltaChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_MeltTemperatureDeltaChanged, 20046097);
                _Experiment_NumberOfCyclesForCyclingChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_NumberOfCyclesForCyclingChanged, 20046090);
                _Experiment_OperatorChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_OperatorChanged, 20046040);
                _Experiment_RalsatraKit_ExpiryDateChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_RalsatraKit_ExpiryDateChanged, 20046087);
                _Experiment_RalsatraKit_LotNumberChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_RalsatraKit_LotNumberChanged, 20046086);
                _Experiment_ReactionVolumeChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_ReactionVolumeChanged, 20046044);
                _Experiment_RunProfileImported = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_RunProfileImported, 20046037);
                _Experiment_RunStarted = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_RunStarted, 20046036);
                _Experiment_RunStarting = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_RunStarting, 20046035);
                _Experiment_SavedAs = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_SavedAs, 20046078);
                _Experiment_SkipCurrentPhase = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_SkipCurrentPhase, 20046107);
                _Experiment_StopRun = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_StopRun, 20046012);
                _Experiment_StopRun_Confirmation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_StopRun_Confirmation, 20046082);
                _Experiment_TargetNameChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_TargetNameChanged, 20046061);
                _Experiment_TargetTypeChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_TargetTypeChanged, 20046062);
                _Experiment_UnsavedChanges = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_UnsavedChanges, 20046013);
                _Experiment_UnsavedSamples = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_UnsavedSamples, 20046084);
                _Experiment_UserDefindedSampleGroups_NotUsed = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_UserDefindedSampleGroups_NotUsed, 20046054);
                _Experiment_UserDefindedSampleGroups_Used = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_UserDefindedSampleGroups_Used, 20046052);
                _Experiment_UserDefindedTargets_NotUsed = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_UserDefindedTargets_NotUsed, 20046058);
                _Experiment_UserDefindedTargets_Used = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiment_UserDefindedTargets_Used, 20046059);
                _ExperimentController_SerializationWarnings = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ExperimentController_SerializationWarnings, 20046003);
                _ExperimentController_SignatureCheckFailedAborted = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ExperimentController_SignatureCheckFailedAborted, 20046004);
                _ExperimentController_SignatureCheckFailedContinued = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ExperimentController_SignatureCheckFailedContinued, 20046005);
                _ExperimentController_SignatureCheckFailedLogWarning = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ExperimentController_SignatureCheckFailedLogWarning, 20046006);
                _ExperimentController_SignatureCheckFailedUserMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ExperimentController_SignatureCheckFailedUserMessage, 20046007);
                _ExperimentController_TemplateSignatureCheckFailedUserMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ExperimentController_TemplateSignatureCheckFailedUserMessage, 20046008);
                _ExperimentController_ValidationWarningLongRangeCyclesExceedCycles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ExperimentController_ValidationWarningLongRangeCyclesExceedCycles, 20046009);
                _ExperimentController_ValidationWarningTouchdownCyclesExceedCycles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ExperimentController_ValidationWarningTouchdownCyclesExceedCycles, 20046010);
                _ExperimentEnvironmentTabViewModel_TooManyTabs = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ExperimentEnvironmentTabViewModel_TooManyTabs, 20046011);
                _Experiments_CannotOpenAllFiles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Experiments_CannotOpenAllFiles, 20046117);
                _ImportSmpFile_DisabledDueToAnalysis = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ImportSmpFile_DisabledDueToAnalysis, 20046118);
                _ImportSmpFileDetails_NoPageSelected_Error = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.ImportSmpFileDetails_NoPageSelected_Error, 20046125);
                _LoadExperiment_Error = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.LoadExperiment_Error, 20046032);
                _logMessage_runCanceledForExperiment = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.logMessage_runCanceledForExperiment, 20046088);
                _logMessage_runStartedForExperiment = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.logMessage_runStartedForExperiment, 20046085);
                _Run_Status_Changed = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Run_Status_Changed, 20046029);
                _RunExecuting_ExperimentCannotClose = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.RunExecuting_ExperimentCannotClose, 20046014);
                _RunProfileViewModel_ClickAutoGain = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.RunProfileViewModel_ClickAutoGain, 20046081);
                _RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption, 20046015);
                _RunProfileViewModel_DuplicateAcquisitionConfirmation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.RunProfileViewModel_DuplicateAcquisitionConfirmation, 20046016);
                _RunViewModel_NewAutogainData = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.RunViewModel_NewAutogainData, 20046017);
                _RunViewModel_NewAutogainData_Melt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.RunViewModel_NewAutogainData_Melt, 20046079);
                _Sample_TubeDetailsChanged_Concentration = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_Concentration, 20046074);
                _Sample_TubeDetailsChanged_ConcentrationValue = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_ConcentrationValue, 20046075);
                _Sample_TubeDetailsChanged_Name = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_Name, 20046064);
                _Sample_TubeDetailsChanged_Sample = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_Sample, 20046065);
                _Sample_TubeDetailsChanged_SampleGroupAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_SampleGroupAdded, 20046071);
                _Sample_TubeDetailsChanged_SampleGroupRemoved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_SampleGroupRemoved, 20046072);
                _Sample_TubeDetailsChanged_SampleType = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_SampleType, 20046069);
                _Sample_TubeDetailsChanged_SelectedForAutogain = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_SelectedForAutogain, 20046068);
                _Sample_TubeDetailsChanged_TargetChanged = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_TargetChanged, 20046073);
                _Sample_TubeDetailsChanged_Type = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_Type, 20046067);
                _Sample_TubeDetailsChanged_Well = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.Sample_TubeDetailsChanged_Well, 20046066);
                _SampleGroup_Added = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.SampleGroup_Added, 20046055);
                _SampleGroup_Removed = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.SampleGroup_Removed, 20046056);
                _SampleGroup_Renamed = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.SampleGroup_Renamed, 20046057);
                _SampleLayout_AutomaticAutogainSelection = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.SampleLayout_AutomaticAutogainSelection, 20046025);
                _SmpFile_ImportedFile = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.SmpFile_ImportedFile, 20046106);
                _StartRunViewModel_NoCyclerAttached = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.StartRunViewModel_NoCyclerAttached, 20046089);
                _TargetsTableViewModel_DeleteUserTargetConfirmation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.TargetsTableViewModel_DeleteUserTargetConfirmation, 20046019);
                _TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption, 20046020);
                _TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation, 20046021);
                _TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption, 20046022);
                _TargetsTableViewModel_TurnOffUserTargetsConfirmation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.TargetsTableViewModel_TurnOffUserTargetsConfirmation, 20046023);
                _TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption, 20046024);
                _TemperatureChart_MaxTemperature_RangeError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.TemperatureChart_MaxTemperature_RangeError, 20046120);
                _TemperatureChart_MinMaxTemperatureScale_Error = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.TemperatureChart_MinMaxTemperatureScale_Error, 20046119);
                _TemperatureChart_MinTemperature_RangeError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.TemperatureChart_MinTemperature_RangeError, 20046121);
                _VisifireChartException_InvalidTemperatureScale_Caption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.VisifireChartException_InvalidTemperatureScale_Caption, 20046123);
                _VisifireChartException_InvalidTemperatureScale_Error = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.Process.Resources.Messages.ResourceManager, ResourceNames.VisifireChartException_InvalidTemperatureScale_Error, 20046124);
            }
        }
    }
}
