namespace Dalsario.ObjectModel.Resources {
    public partial class Messages {
        
        public class ResourceNames {

            public ResourceNames() {
            }

            public const string Acquisition_Channel = "Acquisition_Channel";

            public const string AcquisitionSetupKeyFormat = "AcquisitionSetupKeyFormat";

            public const string AcquisitionShortName_Cycling = "AcquisitionShortName_Cycling";

            public const string AcquisitionShortName_Cycling_With_Index = "AcquisitionShortName_Cycling_With_Index";

            public const string AcquisitionShortName_Melt = "AcquisitionShortName_Melt";

            public const string AcquisitionShortName_Melt_With_Index = "AcquisitionShortName_Melt_With_Index";

            public const string AcquisitionShortName_Step = "AcquisitionShortName_Step";

            public const string AcquisitionShortName_Wrapper = "AcquisitionShortName_Wrapper";

            public const string ApprovalStatus_Accepted = "ApprovalStatus_Accepted";

            public const string ApprovalStatus_ApprovedAutomatically = "ApprovalStatus_ApprovedAutomatically";

            public const string ApprovalStatus_None = "ApprovalStatus_None";

            public const string ApprovalStatus_Rejected = "ApprovalStatus_Rejected";

            public const string AssayFailedFlags_AnalysisFailed = "AssayFailedFlags_AnalysisFailed";

            public const string AssayFailedFlags_AssayInvalid = "AssayFailedFlags_AssayInvalid";

            public const string AssayFailedFlags_AssayPending = "AssayFailedFlags_AssayPending";

            public const string AssayFailedFlags_RunFailed = "AssayFailedFlags_RunFailed";

            public const string AssayFailedFlags_RunStopped = "AssayFailedFlags_RunStopped";

            public const string AssayFailedFlags_TooLongPendingAssay = "AssayFailedFlags_TooLongPendingAssay";

            public const string AssayReleaseStatus_FullyReleased = "AssayReleaseStatus_FullyReleased";

            public const string AssayReleaseStatus_None = "AssayReleaseStatus_None";

            public const string AssayReleaseStatus_NoneReleased = "AssayReleaseStatus_NoneReleased";

            public const string AssayReleaseStatus_PartiallyReleased = "AssayReleaseStatus_PartiallyReleased";

            public const string AssayStatus_EnforcedToSuccessful = "AssayStatus_EnforcedToSuccessful";

            public const string AssayStatus_Failed = "AssayStatus_Failed";

            public const string AssayStatus_Pending = "AssayStatus_Pending";

            public const string AssayStatus_Successful = "AssayStatus_Successful";

            public const string AutoGainSettings_FixedGain_WrongIntervalError = "AutoGainSettings_FixedGain_WrongIntervalError";

            public const string AutoGainSettings_Fluorescence_MaxGreaterThanMinError = "AutoGainSettings_Fluorescence_MaxGreaterThanMinError";

            public const string AutoGainSettings_Fluorescence_MinGreaterThanMaxError = "AutoGainSettings_Fluorescence_MinGreaterThanMaxError";

            public const string AutoGainSettings_Gain_MaxGreaterThanMinError = "AutoGainSettings_Gain_MaxGreaterThanMinError";

            public const string AutoGainSettings_Gain_MinGreaterThanMaxError = "AutoGainSettings_Gain_MinGreaterThanMaxError";

            public const string AutoGainSettings_MaximumFluorescence = "AutoGainSettings_MaximumFluorescence";

            public const string AutoGainSettings_MaximumGain = "AutoGainSettings_MaximumGain";

            public const string AutoGainSettings_MinimumFluorescence = "AutoGainSettings_MinimumFluorescence";

            public const string AutoGainSettings_MinimumGain = "AutoGainSettings_MinimumGain";

            public const string CycleStep_Duration = "CycleStep_Duration";

            public const string CycleStep_LongRangeCycleAmount = "CycleStep_LongRangeCycleAmount";

            public const string CycleStep_LongRangeDurationDelta = "CycleStep_LongRangeDurationDelta";

            public const string CycleStep_RepetitionCount = "CycleStep_RepetitionCount";

            public const string CycleStep_Temperature = "CycleStep_Temperature";

            public const string CycleStep_TouchdownCycleAmount = "CycleStep_TouchdownCycleAmount";

            public const string CycleStep_TouchdownTemperatureDelta = "CycleStep_TouchdownTemperatureDelta";

            public const string Cycling_GainValue = "Cycling_GainValue";

            public const string CyclingRunProfileEntry_RepetitionsOutOfRange = "CyclingRunProfileEntry_RepetitionsOutOfRange";

            public const string CyclingRunProfileEntry_Wrong_amount_of_steps = "CyclingRunProfileEntry_Wrong_amount_of_steps";

            public const string CyclingRunProfileStep_DurationOutOfRange = "CyclingRunProfileStep_DurationOutOfRange";

            public const string CyclingRunProfileStep_LongRangeCyclesOutOfRange = "CyclingRunProfileStep_LongRangeCyclesOutOfRange";

            public const string CyclingRunProfileStep_LongRangeDurationOutOfRange = "CyclingRunProfileStep_LongRangeDurationOutOfRange";

            public const string CyclingRunProfileStep_TemperatureOutOfRange = "CyclingRunProfileStep_TemperatureOutOfRange";

            public const string CyclingRunProfileStep_TouchdownCyclesOutOfRange = "CyclingRunProfileStep_TouchdownCyclesOutOfRange";

            public const string CyclingRunProfileStep_TouchdownTemperatureOutOfRange = "CyclingRunProfileStep_TouchdownTemperatureOutOfRange";

            public const string Enum_AuditTrailContext_Cycler = "Enum_AuditTrailContext_Cycler";

            public const string Enum_AuditTrailContext_Experiment = "Enum_AuditTrailContext_Experiment";

            public const string Enum_AuditTrailContext_Installation = "Enum_AuditTrailContext_Installation";

            public const string Enum_AuditTrailContext_None = "Enum_AuditTrailContext_None";

            public const string Enum_AuditTrailContext_Profile = "Enum_AuditTrailContext_Profile";

            public const string Enum_AuditTrailContext_Session = "Enum_AuditTrailContext_Session";

            public const string Enum_AuditTrailContext_Settings = "Enum_AuditTrailContext_Settings";

            public const string Enum_AuditTrailContext_User = "Enum_AuditTrailContext_User";

            public const string Enum_AuditTrailContext_Worklist = "Enum_AuditTrailContext_Worklist";

            public const string Enum_ControlType_Acronym_AssayControl_ctl = "Enum_ControlType_Acronym_AssayControl_ctl";

            public const string Enum_ControlType_Acronym_Calibrator_ctl = "Enum_ControlType_Acronym_Calibrator_ctl";

            public const string Enum_ControlType_Acronym_CutOffControl_ctl = "Enum_ControlType_Acronym_CutOffControl_ctl";

            public const string Enum_ControlType_Acronym_ExtractionControlNegative_ctl = "Enum_ControlType_Acronym_ExtractionControlNegative_ctl";

            public const string Enum_ControlType_Acronym_ExtractionControlPositive_ctl = "Enum_ControlType_Acronym_ExtractionControlPositive_ctl";

            public const string Enum_ControlType_Acronym_HighPositiveControl_ctl = "Enum_ControlType_Acronym_HighPositiveControl_ctl";

            public const string Enum_ControlType_Acronym_InternalControl_ctl = "Enum_ControlType_Acronym_InternalControl_ctl";

            public const string Enum_ControlType_Acronym_LowPositiveControl_ctl = "Enum_ControlType_Acronym_LowPositiveControl_ctl";

            public const string Enum_ControlType_Acronym_MediumPositiveControl_ctl = "Enum_ControlType_Acronym_MediumPositiveControl_ctl";

            public const string Enum_ControlType_Acronym_NoControl_ctl = "Enum_ControlType_Acronym_NoControl_ctl";

            public const string Enum_ControlType_Acronym_None_ctl = "Enum_ControlType_Acronym_None_ctl";

            public const string Enum_ControlType_Acronym_NonTemplateControl_ctl = "Enum_ControlType_Acronym_NonTemplateControl_ctl";

            public const string Enum_ControlType_Acronym_PositiveControl_ctl = "Enum_ControlType_Acronym_PositiveControl_ctl";

            public const string Enum_ControlType_Acronym_QuantificationStandard_ctl = "Enum_ControlType_Acronym_QuantificationStandard_ctl";

            public const string Enum_ControlType_AssayControl_ctl = "Enum_ControlType_AssayControl_ctl";

            public const string Enum_ControlType_Calibrator_ctl = "Enum_ControlType_Calibrator_ctl";

            public const string Enum_ControlType_CutOffControl_ctl = "Enum_ControlType_CutOffControl_ctl";

            public const string Enum_ControlType_ExtractionControlNegative_ctl = "Enum_ControlType_ExtractionControlNegative_ctl";

            public const string Enum_ControlType_ExtractionControlPositive_ctl = "Enum_ControlType_ExtractionControlPositive_ctl";

            public const string Enum_ControlType_HighPositiveControl_ctl = "Enum_ControlType_HighPositiveControl_ctl";

            public const string Enum_ControlType_InternalControl_ctl = "Enum_ControlType_InternalControl_ctl";

            public const string Enum_ControlType_LowPositiveControl_ctl = "Enum_ControlType_LowPositiveControl_ctl";

            public const string Enum_ControlType_MediumPositiveControl_ctl = "Enum_ControlType_MediumPositiveControl_ctl";

            public const string Enum_ControlType_NoControl_ctl = "Enum_ControlType_NoControl_ctl";

            public const string Enum_ControlType_None_ctl = "Enum_ControlType_None_ctl";

            public const string Enum_ControlType_NonTemplateControl_ctl = "Enum_ControlType_NonTemplateControl_ctl";

            public const string Enum_ControlType_PositiveControl_ctl = "Enum_ControlType_PositiveControl_ctl";

            public const string Enum_ControlType_QuantificationStandard_ctl = "Enum_ControlType_QuantificationStandard_ctl";

            public const string Enum_FloatingNumberFormat_Decimal = "Enum_FloatingNumberFormat_Decimal";

            public const string Enum_FloatingNumberFormat_None = "Enum_FloatingNumberFormat_None";

            public const string Enum_FloatingNumberFormat_Scientific = "Enum_FloatingNumberFormat_Scientific";

            public const string Enum_RunPhaseTypes_Cycling = "Enum_RunPhaseTypes_Cycling";

            public const string Enum_RunPhaseTypes_CyclingThreeSteps = "Enum_RunPhaseTypes_CyclingThreeSteps";

            public const string Enum_RunPhaseTypes_CyclingTwoSteps = "Enum_RunPhaseTypes_CyclingTwoSteps";

            public const string Enum_RunPhaseTypes_Hold = "Enum_RunPhaseTypes_Hold";

            public const string Enum_RunPhaseTypes_Hrm = "Enum_RunPhaseTypes_Hrm";

            public const string Enum_RunPhaseTypes_Hybrid = "Enum_RunPhaseTypes_Hybrid";

            public const string Enum_RunPhaseTypes_HybridHrm = "Enum_RunPhaseTypes_HybridHrm";

            public const string Enum_RunPhaseTypes_Melt = "Enum_RunPhaseTypes_Melt";

            public const string Enum_RunPhaseTypes_Step = "Enum_RunPhaseTypes_Step";

            public const string Enum_SampleType_Control_ctl = "Enum_SampleType_Control_ctl";

            public const string Enum_SampleType_Empty_ctl = "Enum_SampleType_Empty_ctl";

            public const string Enum_SampleType_None_ctl = "Enum_SampleType_None_ctl";

            public const string Enum_SampleType_Test_ctl = "Enum_SampleType_Test_ctl";

            public const string Enum_TargetType_InternalControl_ctl = "Enum_TargetType_InternalControl_ctl";

            public const string Enum_TargetType_None_ctl = "Enum_TargetType_None_ctl";

            public const string Enum_TargetType_Qualitative_ctl = "Enum_TargetType_Qualitative_ctl";

            public const string Enum_TargetType_Quantitative_ctl = "Enum_TargetType_Quantitative_ctl";

            public const string Enum_TargetUnit_CopiesPerMicroliter_ctl = "Enum_TargetUnit_CopiesPerMicroliter_ctl";

            public const string Enum_TargetUnit_CopiesPerMilliliter_ctl = "Enum_TargetUnit_CopiesPerMilliliter_ctl";

            public const string Enum_TargetUnit_CopiesPerReaction_ctl = "Enum_TargetUnit_CopiesPerReaction_ctl";

            public const string Enum_TargetUnit_FoldChange = "Enum_TargetUnit_FoldChange";

            public const string Enum_TargetUnit_InternationalUnitsPerMicroliter_ctl = "Enum_TargetUnit_InternationalUnitsPerMicroliter_ctl";

            public const string Enum_TargetUnit_InternationalUnitsPerMilliliter_ctl = "Enum_TargetUnit_InternationalUnitsPerMilliliter_ctl";

            public const string Enum_TargetUnit_MicrogramsPerMicroliter_ctl = "Enum_TargetUnit_MicrogramsPerMicroliter_ctl";

            public const string Enum_TargetUnit_MilligramsPerMilliliter_ctl = "Enum_TargetUnit_MilligramsPerMilliliter_ctl";

            public const string Enum_TargetUnit_NanogramsPerMicroliter_ctl = "Enum_TargetUnit_NanogramsPerMicroliter_ctl";

            public const string Enum_TargetUnit_NanogramsPerReaction_ctl = "Enum_TargetUnit_NanogramsPerReaction_ctl";

            public const string Enum_TargetUnit_None_ctl = "Enum_TargetUnit_None_ctl";

            public const string Enum_TargetUnit_Percentage_ctl = "Enum_TargetUnit_Percentage_ctl";

            public const string Enum_TargetUnit_PercentOfMutation = "Enum_TargetUnit_PercentOfMutation";

            public const string Enum_TargetUnit_PicogramsPerMicroliter_ctl = "Enum_TargetUnit_PicogramsPerMicroliter_ctl";

            public const string Enum_TargetUnitConversionFactor_TargetUnitNotNone = "Enum_TargetUnitConversionFactor_TargetUnitNotNone";

            public const string Enum_WorklistSource_Lims_ctl = "Enum_WorklistSource_Lims_ctl";

            public const string Enum_WorklistSource_Manual_ctl = "Enum_WorklistSource_Manual_ctl";

            public const string Enum_WorklistSource_None_ctl = "Enum_WorklistSource_None_ctl";

            public const string Enum_WorklistSource_MitavikSymphony_ctl = "Enum_WorklistSource_MitavikSymphony_ctl";

            public const string Experiment_CommentLength = "Experiment_CommentLength";

            public const string Experiment_OperatorLength = "Experiment_OperatorLength";

            public const string ExperimentStatus_Aborted = "ExperimentStatus_Aborted";

            public const string ExperimentStatus_Initialized = "ExperimentStatus_Initialized";

            public const string ExperimentStatus_RunFailed = "ExperimentStatus_RunFailed";

            public const string ExperimentStatus_RunSuccessful = "ExperimentStatus_RunSuccessful";

            public const string Hold_duration = "Hold_duration";

            public const string Hold_Temperature = "Hold_Temperature";

            public const string LocalSettings_ApplicationId = "LocalSettings_ApplicationId";

            public const string Melt_HoldFor = "Melt_HoldFor";

            public const string Melt_Temperature = "Melt_Temperature";

            public const string Melt_TemperatureDelta = "Melt_TemperatureDelta";

            public const string MeltGainSettings_MaxFluorescence = "MeltGainSettings_MaxFluorescence";

            public const string MeltRunProfileStep_StepSizeOutOfRange = "MeltRunProfileStep_StepSizeOutOfRange";

            public const string MeltRunProfileStep_TemperatureOutOfRange = "MeltRunProfileStep_TemperatureOutOfRange";

            public const string RalsatraKit_KitName = "RalsatraKit_KitName";

            public const string RalsatraKit_MaterialNumber = "RalsatraKit_MaterialNumber";

            public const string RalsatraKitLot_LotNumber = "RalsatraKitLot_LotNumber";

            public const string ResultsTable_ConcentrationUnit_Invalid_lbl = "ResultsTable_ConcentrationUnit_Invalid_lbl";

            public const string ResultsTable_Result_DefaultUnit_lbl = "ResultsTable_Result_DefaultUnit_lbl";

            public const string ResultsTable_Result_Eluate_lbl = "ResultsTable_Result_Eluate_lbl";

            public const string ResultsTable_Result_Sample_lbl = "ResultsTable_Result_Sample_lbl";

            public const string Run_OperatorName = "Run_OperatorName";

            public const string RunProfile_AutogainTemperature = "RunProfile_AutogainTemperature";

            public const string UpstreamStatus_Invalid = "UpstreamStatus_Invalid";

            public const string UpstreamStatus_None = "UpstreamStatus_None";

            public const string UpstreamStatus_Unclear = "UpstreamStatus_Unclear";

            public const string UpstreamStatus_Valid = "UpstreamStatus_Valid";

            public const string Validation_ApsNameNotAllowLeadingTrailingWhiteSpase_msg = "Validation_ApsNameNotAllowLeadingTrailingWhiteSpase_msg";

            public const string Validation_AssayParameterSetName_Length = "Validation_AssayParameterSetName_Length";

            public const string Validation_AssayProfile_AllowedOpticalConfigurationEmptyList = "Validation_AssayProfile_AllowedOpticalConfigurationEmptyList";

            public const string Validation_AssayProfile_AllowedOpticalConfigurationIds = "Validation_AssayProfile_AllowedOpticalConfigurationIds";

            public const string Validation_AssayProfile_AtLeastOneEntryExistInReactionVolume = "Validation_AssayProfile_AtLeastOneEntryExistInReactionVolume";

            public const string Validation_AssayProfile_AtLeastOneRotorTypeNameExist = "Validation_AssayProfile_AtLeastOneRotorTypeNameExist";

            public const string Validation_AssayProfile_CyclingGroupEmpty = "Validation_AssayProfile_CyclingGroupEmpty";

            public const string Validation_AssayProfile_CyclingGroupLength = "Validation_AssayProfile_CyclingGroupLength";

            public const string Validation_AssayProfile_CyclingGroupUnnecessary = "Validation_AssayProfile_CyclingGroupUnnecessary";

            public const string Validation_AssayProfile_EluateVolumeMustNotSet = "Validation_AssayProfile_EluateVolumeMustNotSet";

            public const string Validation_AssayProfile_ReactionVolumeRange = "Validation_AssayProfile_ReactionVolumeRange";

            public const string Validation_AssayProfile_RunProfileShouldExist = "Validation_AssayProfile_RunProfileShouldExist";

            public const string Validation_AssayProfile_SampleInputVolumeNotSet = "Validation_AssayProfile_SampleInputVolumeNotSet";

            public const string Validation_AssayProfile_SampleProfileNamesNotUnique = "Validation_AssayProfile_SampleProfileNamesNotUnique";

            public const string Validation_AssayProfile_TargetProfileNamesNotUnique = "Validation_AssayProfile_TargetProfileNamesNotUnique";

            public const string Validation_Experiment_MoreThanOneSampleInOneTube = "Validation_Experiment_MoreThanOneSampleInOneTube";

            public const string Validation_Experiment_NumberOfTubesMatchingRotor = "Validation_Experiment_NumberOfTubesMatchingRotor";

            public const string Validation_Experiment_SampleReferencingNonexistingTube = "Validation_Experiment_SampleReferencingNonexistingTube";

            public const string Validation_Experiment_TubePositionMissing = "Validation_Experiment_TubePositionMissing";

            public const string Validation_Experiment_TubePositionsDoNotStartAtOne = "Validation_Experiment_TubePositionsDoNotStartAtOne";

            public const string Validation_Experiment_TubePositionsNotUnique = "Validation_Experiment_TubePositionsNotUnique";

            public const string Validation_GeneralSettings_CustomerSupportMailAddress_Length = "Validation_GeneralSettings_CustomerSupportMailAddress_Length";

            public const string Validation_GivenConcentration = "Validation_GivenConcentration";

            public const string Validation_GivenConcentration_EmptyValue = "Validation_GivenConcentration_EmptyValue";

            public const string Validation_LocalSettings_PathDoesNotExist = "Validation_LocalSettings_PathDoesNotExist";

            public const string Validation_LocalSettings_PathInvalidRange = "Validation_LocalSettings_PathInvalidRange";

            public const string Validation_OpticalConfiguration_DetectorName = "Validation_OpticalConfiguration_DetectorName";

            public const string Validation_OpticalConfiguration_DetectorPosition = "Validation_OpticalConfiguration_DetectorPosition";

            public const string Validation_OpticalConfiguration_EmittorName = "Validation_OpticalConfiguration_EmittorName";

            public const string Validation_OpticalConfiguration_EmittorPosition = "Validation_OpticalConfiguration_EmittorPosition";

            public const string Validation_OpticalConfiguration_Name = "Validation_OpticalConfiguration_Name";

            public const string Validation_ProfileName_NameTooLong = "Validation_ProfileName_NameTooLong";

            public const string Validation_RunProfile_AtLeastOneRunProfileEntry = "Validation_RunProfile_AtLeastOneRunProfileEntry";

            public const string Validation_SampleProfile_EmptyRelativeTubePosition = "Validation_SampleProfile_EmptyRelativeTubePosition";

            public const string Validation_SampleProfile_NumberOfTubes = "Validation_SampleProfile_NumberOfTubes";

            public const string Validation_SampleProfile_RelativeTubePosition = "Validation_SampleProfile_RelativeTubePosition";

            public const string Validation_SampleProfile_RelativeTubePositionLimit = "Validation_SampleProfile_RelativeTubePositionLimit";

            public const string Validation_SampleProfile_TargetReferredOncePerSample = "Validation_SampleProfile_TargetReferredOncePerSample";

            public const string Validation_ShortAssayName = "Validation_ShortAssayName";

            public const string Validation_TargetProfile_Name = "Validation_TargetProfile_Name";

            public const string Validation_TargetProfileKey_GivenConcentration = "Validation_TargetProfileKey_GivenConcentration";

            public const string Validation_TargetUnitConversionFactorNotNull = "Validation_TargetUnitConversionFactorNotNull";

            public const string Validation_Tubes_EmptyValue = "Validation_Tubes_EmptyValue";

            public const string Validation_Worklist_AssayContainsNoTestSamples = "Validation_Worklist_AssayContainsNoTestSamples";

            public const string Validation_Worklist_AssayIsMissingAssayKit = "Validation_Worklist_AssayIsMissingAssayKit";

            public const string Validation_Worklist_CheckNumberOfTubes = "Validation_Worklist_CheckNumberOfTubes";

            public const string Validation_Worklist_ContainsInvalidTubes = "Validation_Worklist_ContainsInvalidTubes";

            public const string Validation_Worklist_Name = "Validation_Worklist_Name";

            public const string Validation_Worklist_NoAssay = "Validation_Worklist_NoAssay";

            public const string Validation_Worklist_NoRotor = "Validation_Worklist_NoRotor";

            public const string Validation_Worklist_NoTubes = "Validation_Worklist_NoTubes";

            public const string Validation_Worklist_ReactionVolumeGreaterZero = "Validation_Worklist_ReactionVolumeGreaterZero";

            public const string Validation_Worklist_SamplesNeedAtLeastOneTarget = "Validation_Worklist_SamplesNeedAtLeastOneTarget";

            public const string Validation_Worklist_TargetTubeReferencesExceedRotorTubeCount = "Validation_Worklist_TargetTubeReferencesExceedRotorTubeCount";

            public const string Validation_WorklistSettings_UserDefinableStringLength = "Validation_WorklistSettings_UserDefinableStringLength";

            public const string ValidatorTest = "ValidatorTest";
        }
    }
}
