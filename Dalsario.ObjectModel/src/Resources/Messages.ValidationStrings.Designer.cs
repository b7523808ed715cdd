#pragma warning disable 1591

namespace Dalsario.ObjectModel.Resources {
    public partial class Messages {
        
        public static string Enum_TargetUnit_MilligramsPerMilliliter_ctl {
            get {
                return ResourceManager.GetString("Enum_TargetUnit_MilligramsPerMilliliter_ctl", _resourceCulture);
            }
        }
        
        public static string Enum_TargetUnit_NanogramsPerMicroliter_ctl {
            get {
                return ResourceManager.GetString("Enum_TargetUnit_NanogramsPerMicroliter_ctl", _resourceCulture);
            }
        }
        
        public static string Enum_TargetUnit_NanogramsPerReaction_ctl {
            get {
                return ResourceManager.GetString("Enum_TargetUnit_NanogramsPerReaction_ctl", _resourceCulture);
            }
        }
        
        public static string Enum_TargetUnit_None_ctl {
            get {
                return ResourceManager.GetString("Enum_TargetUnit_None_ctl", _resourceCulture);
            }
        }
        
        public static string Enum_TargetUnit_Percentage_ctl {
            get {
                return ResourceManager.GetString("Enum_TargetUnit_Percentage_ctl", _resourceCulture);
            }
        }
        
        public static string Enum_TargetUnit_PercentOfMutation {
            get {
                return ResourceManager.GetString("Enum_TargetUnit_PercentOfMutation", _resourceCulture);
            }
        }
        
        public static string Enum_TargetUnit_PicogramsPerMicroliter_ctl {
            get {
                return ResourceManager.GetString("Enum_TargetUnit_PicogramsPerMicroliter_ctl", _resourceCulture);
            }
        }
        
        public static string Enum_TargetUnitConversionFactor_TargetUnitNotNone {
            get {
                return ResourceManager.GetString("Enum_TargetUnitConversionFactor_TargetUnitNotNone", _resourceCulture);
            }
        }
        
        public static string Enum_WorklistSource_Lims_ctl {
            get {
                return ResourceManager.GetString("Enum_WorklistSource_Lims_ctl", _resourceCulture);
            }
        }
        
        public static string Enum_WorklistSource_Manual_ctl {
            get {
                return ResourceManager.GetString("Enum_WorklistSource_Manual_ctl", _resourceCulture);
            }
        }
        
        public static string Enum_WorklistSource_None_ctl {
            get {
                return ResourceManager.GetString("Enum_WorklistSource_None_ctl", _resourceCulture);
            }
        }
        
        public static string Enum_WorklistSource_MitavikSymphony_ctl {
            get {
                return ResourceManager.GetString("Enum_WorklistSource_MitavikSymphony_ctl", _resourceCulture);
            }
        }
        
        public static string Experiment_CommentLength {
            get {
                return ResourceManager.GetString("Experiment_CommentLength", _resourceCulture);
            }
        }
        
        public static string Experiment_OperatorLength {
            get {
                return ResourceManager.GetString("Experiment_OperatorLength", _resourceCulture);
            }
        }
        
        public static string ExperimentStatus_Aborted {
            get {
                return ResourceManager.GetString("ExperimentStatus_Aborted", _resourceCulture);
            }
        }
        
        public static string ExperimentStatus_Initialized {
            get {
                return ResourceManager.GetString("ExperimentStatus_Initialized", _resourceCulture);
            }
        }
        
        public static string ExperimentStatus_RunFailed {
            get {
                return ResourceManager.GetString("ExperimentStatus_RunFailed", _resourceCulture);
            }
        }
        
        public static string ExperimentStatus_RunSuccessful {
            get {
                return ResourceManager.GetString("ExperimentStatus_RunSuccessful", _resourceCulture);
            }
        }
        
        public static string Hold_duration {
            get {
                return ResourceManager.GetString("Hold_duration", _resourceCulture);
            }
        }
        
        public static string Hold_Temperature {
            get {
                return ResourceManager.GetString("Hold_Temperature", _resourceCulture);
            }
        }
        
        public static string LocalSettings_ApplicationId {
            get {
                return ResourceManager.GetString("LocalSettings_ApplicationId", _resourceCulture);
            }
        }
        
        public static string Melt_HoldFor {
            get {
                return ResourceManager.GetString("Melt_HoldFor", _resourceCulture);
            }
        }
        
        public static string Melt_Temperature {
            get {
                return ResourceManager.GetString("Melt_Temperature", _resourceCulture);
            }
        }
        
        public static string Melt_TemperatureDelta {
            get {
                return ResourceManager.GetString("Melt_TemperatureDelta", _resourceCulture);
            }
        }
        
        public static string MeltGainSettings_MaxFluorescence {
            get {
                return ResourceManager.GetString("MeltGainSettings_MaxFluorescence", _resourceCulture);
            }
        }
        
        public static string MeltRunProfileStep_StepSizeOutOfRange {
            get {
                return ResourceManager.GetString("MeltRunProfileStep_StepSizeOutOfRange", _resourceCulture);
            }
        }
        
        public static string MeltRunProfileStep_TemperatureOutOfRange {
            get {
                return ResourceManager.GetString("MeltRunProfileStep_TemperatureOutOfRange", _resourceCulture);
            }
        }
        
        public static string RalsatraKit_KitName {
            get {
                return ResourceManager.GetString("RalsatraKit_KitName", _resourceCulture);
            }
        }
        
        public static string RalsatraKit_MaterialNumber {
            get {
                return ResourceManager.GetString("RalsatraKit_MaterialNumber", _resourceCulture);
            }
        }
        
        public static string RalsatraKitLot_LotNumber {
            get {
                return ResourceManager.GetString("RalsatraKitLot_LotNumber", _resourceCulture);
            }
        }
        
        public static string ResultsTable_ConcentrationUnit_Invalid_lbl {
            get {
                return ResourceManager.GetString("ResultsTable_ConcentrationUnit_Invalid_lbl", _resourceCulture);
            }
        }
        
        public static string ResultsTable_Result_DefaultUnit_lbl {
            get {
                return ResourceManager.GetString("ResultsTable_Result_DefaultUnit_lbl", _resourceCulture);
            }
        }
        
        public static string ResultsTable_Result_Eluate_lbl {
            get {
                return ResourceManager.GetString("ResultsTable_Result_Eluate_lbl", _resourceCulture);
            }
        }
        
        public static string ResultsTable_Result_Sample_lbl {
            get {
                return ResourceManager.GetString("ResultsTable_Result_Sample_lbl", _resourceCulture);
            }
        }
        
        public static string Run_OperatorName {
            get {
                return ResourceManager.GetString("Run_OperatorName", _resourceCulture);
            }
        }
        
        public static string RunProfile_AutogainTemperature {
            get {
                return ResourceManager.GetString("RunProfile_AutogainTemperature", _resourceCulture);
            }
        }
        
        public static string UpstreamStatus_Invalid {
            get {
                return ResourceManager.GetString("UpstreamStatus_Invalid", _resourceCulture);
            }
        }
        
        public static string UpstreamStatus_None {
            get {
                return ResourceManager.GetString("UpstreamStatus_None", _resourceCulture);
            }
        }
        
        public static string UpstreamStatus_Unclear {
            get {
                return ResourceManager.GetString("UpstreamStatus_Unclear", _resourceCulture);
            }
        }
        
        public static string UpstreamStatus_Valid {
            get {
                return ResourceManager.GetString("UpstreamStatus_Valid", _resourceCulture);
            }
        }
        
        public static string Validation_ApsNameNotAllowLeadingTrailingWhiteSpase_msg {
            get {
                return ResourceManager.GetString("Validation_ApsNameNotAllowLeadingTrailingWhiteSpase_msg", _resourceCulture);
            }
        }
        
        public static string Validation_AssayParameterSetName_Length {
            get {
                return ResourceManager.GetString("Validation_AssayParameterSetName_Length", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_AllowedOpticalConfigurationEmptyList {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_AllowedOpticalConfigurationEmptyList", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_AllowedOpticalConfigurationIds {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_AllowedOpticalConfigurationIds", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_AtLeastOneEntryExistInReactionVolume {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_AtLeastOneEntryExistInReactionVolume", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_AtLeastOneRotorTypeNameExist {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_AtLeastOneRotorTypeNameExist", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_CyclingGroupEmpty {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_CyclingGroupEmpty", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_CyclingGroupLength {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_CyclingGroupLength", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_CyclingGroupUnnecessary {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_CyclingGroupUnnecessary", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_EluateVolumeMustNotSet {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_EluateVolumeMustNotSet", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_ReactionVolumeRange {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_ReactionVolumeRange", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_RunProfileShouldExist {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_RunProfileShouldExist", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_SampleInputVolumeNotSet {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_SampleInputVolumeNotSet", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_SampleProfileNamesNotUnique {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_SampleProfileNamesNotUnique", _resourceCulture);
            }
        }
        
        public static string Validation_AssayProfile_TargetProfileNamesNotUnique {
            get {
                return ResourceManager.GetString("Validation_AssayProfile_TargetProfileNamesNotUnique", _resourceCulture);
            }
        }
        
        public static string Validation_Experiment_MoreThanOneSampleInOneTube {
            get {
                return ResourceManager.GetString("Validation_Experiment_MoreThanOneSampleInOneTube", _resourceCulture);
            }
        }
        
        public static string Validation_Experiment_NumberOfTubesMatchingRotor {
            get {
                return ResourceManager.GetString("Validation_Experiment_NumberOfTubesMatchingRotor", _resourceCulture);
            }
        }
        
        public static string Validation_Experiment_SampleReferencingNonexistingTube {
            get {
                return ResourceManager.GetString("Validation_Experiment_SampleReferencingNonexistingTube", _resourceCulture);
            }
        }
        
        public static string Validation_Experiment_TubePositionMissing {
            get {
                return ResourceManager.GetString("Validation_Experiment_TubePositionMissing", _resourceCulture);
            }
        }
        
        public static string Validation_Experiment_TubePositionsDoNotStartAtOne {
            get {
                return ResourceManager.GetString("Validation_Experiment_TubePositionsDoNotStartAtOne", _resourceCulture);
            }
        }
        
        public static string Validation_Experiment_TubePositionsNotUnique {
            get {
                return ResourceManager.GetString("Validation_Experiment_TubePositionsNotUnique", _resourceCulture);
            }
        }
        
        public static string Validation_GeneralSettings_CustomerSupportMailAddress_Length {
            get {
                return ResourceManager.GetString("Validation_GeneralSettings_CustomerSupportMailAddress_Length", _resourceCulture);
            }
        }
        
        public static string Validation_GivenConcentration {
            get {
                return ResourceManager.GetString("Validation_GivenConcentration", _resourceCulture);
            }
        }
        
        public static string Validation_GivenConcentration_EmptyValue {
            get {
                return ResourceManager.GetString("Validation_GivenConcentration_EmptyValue", _resourceCulture);
            }
        }
        
        public static string Validation_LocalSettings_PathDoesNotExist {
            get {
                return ResourceManager.GetString("Validation_LocalSettings_PathDoesNotExist", _resourceCulture);
            }
        }
        
        public static string Validation_LocalSettings_PathInvalidRange {
            get {
                return ResourceManager.GetString("Validation_LocalSettings_PathInvalidRange", _resourceCulture);
            }
        }
        
        public static string Validation_OpticalConfiguration_DetectorName {
            get {
                return ResourceManager.GetString("Validation_OpticalConfiguration_DetectorName", _resourceCulture);
            }
        }
        
        public static string Validation_OpticalConfiguration_DetectorPosition {
            get {
                return ResourceManager.GetString("Validation_OpticalConfiguration_DetectorPosition", _resourceCulture);
            }
        }
        
        public static string Validation_OpticalConfiguration_EmittorName {
            get {
                return ResourceManager.GetString("Validation_OpticalConfiguration_EmittorName", _resourceCulture);
            }
        }
        
        public static string Validation_OpticalConfiguration_EmittorPosition {
            get {
                return ResourceManager.GetString("Validation_OpticalConfiguration_EmittorPosition", _resourceCulture);
            }
        }
        
        public static string Validation_OpticalConfiguration_Name {
            get {
                return ResourceManager.GetString("Validation_OpticalConfiguration_Name", _resourceCulture);
            }
        }
        
        public static string Validation_ProfileName_NameTooLong {
            get {
                return ResourceManager.GetString("Validation_ProfileName_NameTooLong", _resourceCulture);
            }
        }
        
        public static string Validation_RunProfile_AtLeastOneRunProfileEntry {
            get {
                return ResourceManager.GetString("Validation_RunProfile_AtLeastOneRunProfileEntry", _resourceCulture);
            }
        }
        
        public static string Validation_SampleProfile_EmptyRelativeTubePosition {
            get {
                return ResourceManager.GetString("Validation_SampleProfile_EmptyRelativeTubePosition", _resourceCulture);
            }
        }
        
        public static string Validation_SampleProfile_NumberOfTubes {
            get {
                return ResourceManager.GetString("Validation_SampleProfile_NumberOfTubes", _resourceCulture);
            }
        }
        
        public static string Validation_SampleProfile_RelativeTubePosition {
            get {
                return ResourceManager.GetString("Validation_SampleProfile_RelativeTubePosition", _resourceCulture);
            }
        }
        
        public static string Validation_SampleProfile_RelativeTubePositionLimit {
            get {
                return ResourceManager.GetString("Validation_SampleProfile_RelativeTubePositionLimit", _resourceCulture);
            }
        }
        
        public static string Validation_SampleProfile_TargetReferredOncePerSample {
            get {
                return ResourceManager.GetString("Validation_SampleProfile_TargetReferredOncePerSample", _resourceCulture);
            }
        }
        
        public static string Validation_ShortAssayName {
            get {
                return ResourceManager.GetString("Validation_ShortAssayName", _resourceCulture);
            }
        }
        
        public static string Validation_TargetProfile_Name {
            get {
                return ResourceManager.GetString("Validation_TargetProfile_Name", _resourceCulture);
            }
        }
        
        public static string Validation_TargetProfileKey_GivenConcentration {
            get {
                return ResourceManager.GetString("Validation_TargetProfileKey_GivenConcentration", _resourceCulture);
            }
        }
        
        public static string Validation_TargetUnitConversionFactorNotNull {
            get {
                return ResourceManager.GetString("Validation_TargetUnitConversionFactorNotNull", _resourceCulture);
            }
        }
        
        public static string Validation_Tubes_EmptyValue {
            get {
                return ResourceManager.GetString("Validation_Tubes_EmptyValue", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_AssayContainsNoTestSamples {
            get {
                return ResourceManager.GetString("Validation_Worklist_AssayContainsNoTestSamples", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_AssayIsMissingAssayKit {
            get {
                return ResourceManager.GetString("Validation_Worklist_AssayIsMissingAssayKit", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_CheckNumberOfTubes {
            get {
                return ResourceManager.GetString("Validation_Worklist_CheckNumberOfTubes", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_ContainsInvalidTubes {
            get {
                return ResourceManager.GetString("Validation_Worklist_ContainsInvalidTubes", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_Name {
            get {
                return ResourceManager.GetString("Validation_Worklist_Name", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_NoAssay {
            get {
                return ResourceManager.GetString("Validation_Worklist_NoAssay", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_NoRotor {
            get {
                return ResourceManager.GetString("Validation_Worklist_NoRotor", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_NoTubes {
            get {
                return ResourceManager.GetString("Validation_Worklist_NoTubes", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_ReactionVolumeGreaterZero {
            get {
                return ResourceManager.GetString("Validation_Worklist_ReactionVolumeGreaterZero", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_SamplesNeedAtLeastOneTarget {
            get {
                return ResourceManager.GetString("Validation_Worklist_SamplesNeedAtLeastOneTarget", _resourceCulture);
            }
        }
        
        public static string Validation_Worklist_TargetTubeReferencesExceedRotorTubeCount {
            get {
                return ResourceManager.GetString("Validation_Worklist_TargetTubeReferencesExceedRotorTubeCount", _resourceCulture);
            }
        }
        
        public static string Validation_WorklistSettings_UserDefinableStringLength {
            get {
                return ResourceManager.GetString("Validation_WorklistSettings_UserDefinableStringLength", _resourceCulture);
            }
        }
        
        public static string ValidatorTest {
            get {
                return ResourceManager.GetString("ValidatorTest", _resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
