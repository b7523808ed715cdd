namespace Dalsario.ObjectModel.Resources {

    public partial class Messages {
        public partial class MessageKeys {

            /// <summary>
            /// Acquisition_Channel
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Acquisition_Channel {
                get {
                    return Acquisition_ChannelKey;
                }
            }

            /// <summary>
            /// AcquisitionSetupKeyFormat
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionSetupKeyFormat {
                get {
                    return AcquisitionSetupKeyFormatKey;
                }
            }

            /// <summary>
            /// AcquisitionShortName_Cycling
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionShortName_Cycling {
                get {
                    return AcquisitionShortName_CyclingKey;
                }
            }

            /// <summary>
            /// AcquisitionShortName_Cycling_With_Index
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionShortName_Cycling_With_Index {
                get {
                    return AcquisitionShortName_Cycling_With_IndexKey;
                }
            }

            /// <summary>
            /// AcquisitionShortName_Melt
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionShortName_Melt {
                get {
                    return AcquisitionShortName_MeltKey;
                }
            }

            /// <summary>
            /// AcquisitionShortName_Melt_With_Index
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionShortName_Melt_With_Index {
                get {
                    return AcquisitionShortName_Melt_With_IndexKey;
                }
            }

            /// <summary>
            /// AcquisitionShortName_Step
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionShortName_Step {
                get {
                    return AcquisitionShortName_StepKey;
                }
            }

            /// <summary>
            /// AcquisitionShortName_Wrapper
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionShortName_Wrapper {
                get {
                    return AcquisitionShortName_WrapperKey;
                }
            }

            /// <summary>
            /// ApprovalStatus_Accepted
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ApprovalStatus_Accepted {
                get {
                    return ApprovalStatus_AcceptedKey;
                }
            }

            /// <summary>
            /// ApprovalStatus_ApprovedAutomatically
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ApprovalStatus_ApprovedAutomatically {
                get {
                    return ApprovalStatus_ApprovedAutomaticallyKey;
                }
            }

            /// <summary>
            /// ApprovalStatus_None
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ApprovalStatus_None {
                get {
                    return ApprovalStatus_NoneKey;
                }
            }

            /// <summary>
            /// ApprovalStatus_Rejected
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ApprovalStatus_Rejected {
                get {
                    return ApprovalStatus_RejectedKey;
                }
            }

            /// <summary>
            /// AssayFailedFlags_AnalysisFailed
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFailedFlags_AnalysisFailed {
                get {
                    return AssayFailedFlags_AnalysisFailedKey;
                }
            }

            /// <summary>
            /// AssayFailedFlags_AssayInvalid
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFailedFlags_AssayInvalid {
                get {
                    return AssayFailedFlags_AssayInvalidKey;
                }
            }

            /// <summary>
            /// AssayFailedFlags_AssayPending
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFailedFlags_AssayPending {
                get {
                    return AssayFailedFlags_AssayPendingKey;
                }
            }

            /// <summary>
            /// AssayFailedFlags_RunFailed
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFailedFlags_RunFailed {
                get {
                    return AssayFailedFlags_RunFailedKey;
                }
            }

            /// <summary>
            /// AssayFailedFlags_RunStopped
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFailedFlags_RunStopped {
                get {
                    return AssayFailedFlags_RunStoppedKey;
                }
            }

            /// <summary>
            /// AssayFailedFlags_TooLongPendingAssay
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFailedFlags_TooLongPendingAssay {
                get {
                    return AssayFailedFlags_TooLongPendingAssayKey;
                }
            }

            /// <summary>
            /// AssayReleaseStatus_FullyReleased
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayReleaseStatus_FullyReleased {
                get {
                    return AssayReleaseStatus_FullyReleasedKey;
                }
            }

            /// <summary>
            /// AssayReleaseStatus_None
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayReleaseStatus_None {
                get {
                    return AssayReleaseStatus_NoneKey;
                }
            }

            /// <summary>
            /// AssayReleaseStatus_NoneReleased
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayReleaseStatus_NoneReleased {
                get {
                    return AssayReleaseStatus_NoneReleasedKey;
                }
            }

            /// <summary>
            /// AssayReleaseStatus_PartiallyReleased
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayReleaseStatus_PartiallyReleased {
                get {
                    return AssayReleaseStatus_PartiallyReleasedKey;
                }
            }

            /// <summary>
            /// AssayStatus_EnforcedToSuccessful
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayStatus_EnforcedToSuccessful {
                get {
                    return AssayStatus_EnforcedToSuccessfulKey;
                }
            }

            /// <summary>
            /// AssayStatus_Failed
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayStatus_Failed {
                get {
                    return AssayStatus_FailedKey;
                }
            }

            /// <summary>
            /// AssayStatus_Pending
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayStatus_Pending {
                get {
                    return AssayStatus_PendingKey;
                }
            }

            /// <summary>
            /// AssayStatus_Successful
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayStatus_Successful {
                get {
                    return AssayStatus_SuccessfulKey;
                }
            }

            /// <summary>
            /// AutoGainSettings_FixedGain_WrongIntervalError
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoGainSettings_FixedGain_WrongIntervalError {
                get {
                    return AutoGainSettings_FixedGain_WrongIntervalErrorKey;
                }
            }

            /// <summary>
            /// AutoGainSettings_Fluorescence_MaxGreaterThanMinError
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoGainSettings_Fluorescence_MaxGreaterThanMinError {
                get {
                    return AutoGainSettings_Fluorescence_MaxGreaterThanMinErrorKey;
                }
            }

            /// <summary>
            /// AutoGainSettings_Fluorescence_MinGreaterThanMaxError
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoGainSettings_Fluorescence_MinGreaterThanMaxError {
                get {
                    return AutoGainSettings_Fluorescence_MinGreaterThanMaxErrorKey;
                }
            }

            /// <summary>
            /// AutoGainSettings_Gain_MaxGreaterThanMinError
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoGainSettings_Gain_MaxGreaterThanMinError {
                get {
                    return AutoGainSettings_Gain_MaxGreaterThanMinErrorKey;
                }
            }

            /// <summary>
            /// AutoGainSettings_Gain_MinGreaterThanMaxError
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoGainSettings_Gain_MinGreaterThanMaxError {
                get {
                    return AutoGainSettings_Gain_MinGreaterThanMaxErrorKey;
                }
            }

            /// <summary>
            /// AutoGainSettings_MaximumFluorescence
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoGainSettings_MaximumFluorescence {
                get {
                    return AutoGainSettings_MaximumFluorescenceKey;
                }
            }

            /// <summary>
            /// AutoGainSettings_MaximumGain
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoGainSettings_MaximumGain {
                get {
                    return AutoGainSettings_MaximumGainKey;
                }
            }

            /// <summary>
            /// AutoGainSettings_MinimumFluorescence
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoGainSettings_MinimumFluorescence {
                get {
                    return AutoGainSettings_MinimumFluorescenceKey;
                }
            }

            /// <summary>
            /// AutoGainSettings_MinimumGain
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoGainSettings_MinimumGain {
                get {
                    return AutoGainSettings_MinimumGainKey;
                }
            }

            /// <summary>
            /// CycleStep_Duration
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CycleStep_Duration {
                get {
                    return CycleStep_DurationKey;
                }
            }

            /// <summary>
            /// CycleStep_LongRangeCycleAmount
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CycleStep_LongRangeCycleAmount {
                get {
                    return CycleStep_LongRangeCycleAmountKey;
                }
            }

            /// <summary>
            /// CycleStep_LongRangeDurationDelta
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CycleStep_LongRangeDurationDelta {
                get {
                    return CycleStep_LongRangeDurationDeltaKey;
                }
            }

            /// <summary>
            /// CycleStep_RepetitionCount
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CycleStep_RepetitionCount {
                get {
                    return CycleStep_RepetitionCountKey;
                }
            }

            /// <summary>
            /// CycleStep_Temperature
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CycleStep_Temperature {
                get {
                    return CycleStep_TemperatureKey;
                }
            }

            /// <summary>
            /// CycleStep_TouchdownCycleAmount
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CycleStep_TouchdownCycleAmount {
                get {
                    return CycleStep_TouchdownCycleAmountKey;
                }
            }

            /// <summary>
            /// CycleStep_TouchdownTemperatureDelta
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CycleStep_TouchdownTemperatureDelta {
                get {
                    return CycleStep_TouchdownTemperatureDeltaKey;
                }
            }

            /// <summary>
            /// Cycling_GainValue
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Cycling_GainValue {
                get {
                    return Cycling_GainValueKey;
                }
            }

            /// <summary>
            /// CyclingRunProfileEntry_RepetitionsOutOfRange
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclingRunProfileEntry_RepetitionsOutOfRange {
                get {
                    return CyclingRunProfileEntry_RepetitionsOutOfRangeKey;
                }
            }

            /// <summary>
            /// CyclingRunProfileEntry_Wrong_amount_of_steps
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclingRunProfileEntry_Wrong_amount_of_steps {
                get {
                    return CyclingRunProfileEntry_Wrong_amount_of_stepsKey;
                }
            }

            /// <summary>
            /// CyclingRunProfileStep_DurationOutOfRange
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclingRunProfileStep_DurationOutOfRange {
                get {
                    return CyclingRunProfileStep_DurationOutOfRangeKey;
                }
            }

            /// <summary>
            /// CyclingRunProfileStep_LongRangeCyclesOutOfRange
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclingRunProfileStep_LongRangeCyclesOutOfRange {
                get {
                    return CyclingRunProfileStep_LongRangeCyclesOutOfRangeKey;
                }
            }

            /// <summary>
            /// CyclingRunProfileStep_LongRangeDurationOutOfRange
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclingRunProfileStep_LongRangeDurationOutOfRange {
                get {
                    return CyclingRunProfileStep_LongRangeDurationOutOfRangeKey;
                }
            }

            /// <summary>
            /// CyclingRunProfileStep_TemperatureOutOfRange
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclingRunProfileStep_TemperatureOutOfRange {
                get {
                    return CyclingRunProfileStep_TemperatureOutOfRangeKey;
                }
            }

            /// <summary>
            /// CyclingRunProfileStep_TouchdownCyclesOutOfRange
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclingRunProfileStep_TouchdownCyclesOutOfRange {
                get {
                    return CyclingRunProfileStep_TouchdownCyclesOutOfRangeKey;
                }
            }

            /// <summary>
            /// CyclingRunProfileStep_TouchdownTemperatureOutOfRange
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclingRunProfileStep_TouchdownTemperatureOutOfRange {
                get {
                    return CyclingRunProfileStep_TouchdownTemperatureOutOfRangeKey;
                }
            }

            /// <summary>
            /// Enum_AuditTrailContext_Cycler
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_AuditTrailContext_Cycler {
                get {
                    return Enum_AuditTrailContext_CyclerKey;
                }
            }

            /// <summary>
            /// Enum_AuditTrailContext_Experiment
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_AuditTrailContext_Experiment {
                get {
                    return Enum_AuditTrailContext_ExperimentKey;
                }
            }

            /// <summary>
            /// Enum_AuditTrailContext_Installation
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_AuditTrailContext_Installation {
                get {
                    return Enum_AuditTrailContext_InstallationKey;
                }
            }

            /// <summary>
            /// Enum_AuditTrailContext_None
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_AuditTrailContext_None {
                get {
                    return Enum_AuditTrailContext_NoneKey;
                }
            }

            /// <summary>
            /// Enum_AuditTrailContext_Profile
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_AuditTrailContext_Profile {
                get {
                    return Enum_AuditTrailContext_ProfileKey;
                }
            }

            /// <summary>
            /// Enum_AuditTrailContext_Session
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_AuditTrailContext_Session {
                get {
                    return Enum_AuditTrailContext_SessionKey;
                }
            }

            /// <summary>
            /// Enum_AuditTrailContext_Settings
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_AuditTrailContext_Settings {
                get {
                    return Enum_AuditTrailContext_SettingsKey;
                }
            }

            /// <summary>
            /// Enum_AuditTrailContext_User
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_AuditTrailContext_User {
                get {
                    return Enum_AuditTrailContext_UserKey;
                }
            }

            /// <summary>
            /// Enum_AuditTrailContext_Worklist
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_AuditTrailContext_Worklist {
                get {
                    return Enum_AuditTrailContext_WorklistKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_AssayControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_AssayControl_ctl {
                get {
                    return Enum_ControlType_Acronym_AssayControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_Calibrator_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_Calibrator_ctl {
                get {
                    return Enum_ControlType_Acronym_Calibrator_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_CutOffControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_CutOffControl_ctl {
                get {
                    return Enum_ControlType_Acronym_CutOffControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_ExtractionControlNegative_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_ExtractionControlNegative_ctl {
                get {
                    return Enum_ControlType_Acronym_ExtractionControlNegative_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_ExtractionControlPositive_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_ExtractionControlPositive_ctl {
                get {
                    return Enum_ControlType_Acronym_ExtractionControlPositive_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_HighPositiveControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_HighPositiveControl_ctl {
                get {
                    return Enum_ControlType_Acronym_HighPositiveControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_InternalControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_InternalControl_ctl {
                get {
                    return Enum_ControlType_Acronym_InternalControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_LowPositiveControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_LowPositiveControl_ctl {
                get {
                    return Enum_ControlType_Acronym_LowPositiveControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_MediumPositiveControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_MediumPositiveControl_ctl {
                get {
                    return Enum_ControlType_Acronym_MediumPositiveControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_NoControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_NoControl_ctl {
                get {
                    return Enum_ControlType_Acronym_NoControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_None_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_None_ctl {
                get {
                    return Enum_ControlType_Acronym_None_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_NonTemplateControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_NonTemplateControl_ctl {
                get {
                    return Enum_ControlType_Acronym_NonTemplateControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_PositiveControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_PositiveControl_ctl {
                get {
                    return Enum_ControlType_Acronym_PositiveControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Acronym_QuantificationStandard_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Acronym_QuantificationStandard_ctl {
                get {
                    return Enum_ControlType_Acronym_QuantificationStandard_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_AssayControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_AssayControl_ctl {
                get {
                    return Enum_ControlType_AssayControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_Calibrator_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_Calibrator_ctl {
                get {
                    return Enum_ControlType_Calibrator_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_CutOffControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_CutOffControl_ctl {
                get {
                    return Enum_ControlType_CutOffControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_ExtractionControlNegative_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_ExtractionControlNegative_ctl {
                get {
                    return Enum_ControlType_ExtractionControlNegative_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_ExtractionControlPositive_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_ExtractionControlPositive_ctl {
                get {
                    return Enum_ControlType_ExtractionControlPositive_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_HighPositiveControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_HighPositiveControl_ctl {
                get {
                    return Enum_ControlType_HighPositiveControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_InternalControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_InternalControl_ctl {
                get {
                    return Enum_ControlType_InternalControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_LowPositiveControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_LowPositiveControl_ctl {
                get {
                    return Enum_ControlType_LowPositiveControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_MediumPositiveControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_MediumPositiveControl_ctl {
                get {
                    return Enum_ControlType_MediumPositiveControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_NoControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_NoControl_ctl {
                get {
                    return Enum_ControlType_NoControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_None_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_None_ctl {
                get {
                    return Enum_ControlType_None_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_NonTemplateControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_NonTemplateControl_ctl {
                get {
                    return Enum_ControlType_NonTemplateControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_PositiveControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_PositiveControl_ctl {
                get {
                    return Enum_ControlType_PositiveControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_ControlType_QuantificationStandard_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ControlType_QuantificationStandard_ctl {
                get {
                    return Enum_ControlType_QuantificationStandard_ctlKey;
                }
            }

            /// <summary>
            /// Enum_FloatingNumberFormat_Decimal
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_FloatingNumberFormat_Decimal {
                get {
                    return Enum_FloatingNumberFormat_DecimalKey;
                }
            }

            /// <summary>
            /// Enum_FloatingNumberFormat_None
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_FloatingNumberFormat_None {
                get {
                    return Enum_FloatingNumberFormat_NoneKey;
                }
            }

            /// <summary>
            /// Enum_FloatingNumberFormat_Scientific
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_FloatingNumberFormat_Scientific {
                get {
                    return Enum_FloatingNumberFormat_ScientificKey;
                }
            }

            /// <summary>
            /// Enum_RunPhaseTypes_Cycling
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_RunPhaseTypes_Cycling {
                get {
                    return Enum_RunPhaseTypes_CyclingKey;
                }
            }

            /// <summary>
            /// Enum_RunPhaseTypes_CyclingThreeSteps
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_RunPhaseTypes_CyclingThreeSteps {
                get {
                    return Enum_RunPhaseTypes_CyclingThreeStepsKey;
                }
            }

            /// <summary>
            /// Enum_RunPhaseTypes_CyclingTwoSteps
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_RunPhaseTypes_CyclingTwoSteps {
                get {
                    return Enum_RunPhaseTypes_CyclingTwoStepsKey;
                }
            }

            /// <summary>
            /// Enum_RunPhaseTypes_Hold
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_RunPhaseTypes_Hold {
                get {
                    return Enum_RunPhaseTypes_HoldKey;
                }
            }

            /// <summary>
            /// Enum_RunPhaseTypes_Hrm
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_RunPhaseTypes_Hrm {
                get {
                    return Enum_RunPhaseTypes_HrmKey;
                }
            }

            /// <summary>
            /// Enum_RunPhaseTypes_Hybrid
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_RunPhaseTypes_Hybrid {
                get {
                    return Enum_RunPhaseTypes_HybridKey;
                }
            }

            /// <summary>
            /// Enum_RunPhaseTypes_HybridHrm
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_RunPhaseTypes_HybridHrm {
                get {
                    return Enum_RunPhaseTypes_HybridHrmKey;
                }
            }

            /// <summary>
            /// Enum_RunPhaseTypes_Melt
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_RunPhaseTypes_Melt {
                get {
                    return Enum_RunPhaseTypes_MeltKey;
                }
            }

            /// <summary>
            /// Enum_RunPhaseTypes_Step
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_RunPhaseTypes_Step {
                get {
                    return Enum_RunPhaseTypes_StepKey;
                }
            }

            /// <summary>
            /// Enum_SampleType_Control_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_SampleType_Control_ctl {
                get {
                    return Enum_SampleType_Control_ctlKey;
                }
            }

            /// <summary>
            /// Enum_SampleType_Empty_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_SampleType_Empty_ctl {
                get {
                    return Enum_SampleType_Empty_ctlKey;
                }
            }

            /// <summary>
            /// Enum_SampleType_None_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_SampleType_None_ctl {
                get {
                    return Enum_SampleType_None_ctlKey;
                }
            }

            /// <summary>
            /// Enum_SampleType_Test_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_SampleType_Test_ctl {
                get {
                    return Enum_SampleType_Test_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetType_InternalControl_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetType_InternalControl_ctl {
                get {
                    return Enum_TargetType_InternalControl_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetType_None_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetType_None_ctl {
                get {
                    return Enum_TargetType_None_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetType_Qualitative_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetType_Qualitative_ctl {
                get {
                    return Enum_TargetType_Qualitative_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetType_Quantitative_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetType_Quantitative_ctl {
                get {
                    return Enum_TargetType_Quantitative_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_CopiesPerMicroliter_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_CopiesPerMicroliter_ctl {
                get {
                    return Enum_TargetUnit_CopiesPerMicroliter_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_CopiesPerMilliliter_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_CopiesPerMilliliter_ctl {
                get {
                    return Enum_TargetUnit_CopiesPerMilliliter_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_CopiesPerReaction_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_CopiesPerReaction_ctl {
                get {
                    return Enum_TargetUnit_CopiesPerReaction_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_FoldChange
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_FoldChange {
                get {
                    return Enum_TargetUnit_FoldChangeKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_InternationalUnitsPerMicroliter_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_InternationalUnitsPerMicroliter_ctl {
                get {
                    return Enum_TargetUnit_InternationalUnitsPerMicroliter_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_InternationalUnitsPerMilliliter_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_InternationalUnitsPerMilliliter_ctl {
                get {
                    return Enum_TargetUnit_InternationalUnitsPerMilliliter_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_MicrogramsPerMicroliter_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_MicrogramsPerMicroliter_ctl {
                get {
                    return Enum_TargetUnit_MicrogramsPerMicroliter_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_MilligramsPerMilliliter_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_MilligramsPerMilliliter_ctl {
                get {
                    return Enum_TargetUnit_MilligramsPerMilliliter_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_NanogramsPerMicroliter_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_NanogramsPerMicroliter_ctl {
                get {
                    return Enum_TargetUnit_NanogramsPerMicroliter_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_NanogramsPerReaction_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_NanogramsPerReaction_ctl {
                get {
                    return Enum_TargetUnit_NanogramsPerReaction_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_None_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_None_ctl {
                get {
                    return Enum_TargetUnit_None_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_Percentage_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_Percentage_ctl {
                get {
                    return Enum_TargetUnit_Percentage_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_PercentOfMutation
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_PercentOfMutation {
                get {
                    return Enum_TargetUnit_PercentOfMutationKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnit_PicogramsPerMicroliter_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnit_PicogramsPerMicroliter_ctl {
                get {
                    return Enum_TargetUnit_PicogramsPerMicroliter_ctlKey;
                }
            }

            /// <summary>
            /// Enum_TargetUnitConversionFactor_TargetUnitNotNone
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_TargetUnitConversionFactor_TargetUnitNotNone {
                get {
                    return Enum_TargetUnitConversionFactor_TargetUnitNotNoneKey;
                }
            }

            /// <summary>
            /// Enum_WorklistSource_Lims_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_WorklistSource_Lims_ctl {
                get {
                    return Enum_WorklistSource_Lims_ctlKey;
                }
            }

            /// <summary>
            /// Enum_WorklistSource_Manual_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_WorklistSource_Manual_ctl {
                get {
                    return Enum_WorklistSource_Manual_ctlKey;
                }
            }

            /// <summary>
            /// Enum_WorklistSource_None_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_WorklistSource_None_ctl {
                get {
                    return Enum_WorklistSource_None_ctlKey;
                }
            }

            /// <summary>
            /// Enum_WorklistSource_MitavikSymphony_ctl
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_WorklistSource_MitavikSymphony_ctl {
                get {
                    return Enum_WorklistSource_MitavikSymphony_ctlKey;
                }
            }

            /// <summary>
            /// Experiment_CommentLength
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_CommentLength {
                get {
                    return Experiment_CommentLengthKey;
                }
            }

            /// <summary>
            /// Experiment_OperatorLength
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_OperatorLength {
                get {
                    return Experiment_OperatorLengthKey;
                }
            }

            /// <summary>
            /// ExperimentStatus_Aborted
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentStatus_Aborted {
                get {
                    return ExperimentStatus_AbortedKey;
                }
            }

            /// <summary>
            /// ExperimentStatus_Initialized
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentStatus_Initialized {
                get {
                    return ExperimentStatus_InitializedKey;
                }
            }
        }
    }
}
