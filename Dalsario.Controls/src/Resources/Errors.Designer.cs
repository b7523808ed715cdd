namespace Dalsario.Controls.Resources {
    using System;
    using Ralsatra.ApplicationFramework.Internationalization;
    using System.Resources;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public partial class Errors {
        private static global::System.Resources.ResourceManager resourceManager;
        private static object internalSyncObject;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Errors() {
        }
        public static object InternalSyncObject {
            get {
                if ((global::System.Object.ReferenceEquals(internalSyncObject, null))) {
                    global::System.Object temp = new global::System.Object();
                    global::System.Threading.Interlocked.CompareExchange(ref internalSyncObject, temp, null);
                }
                return internalSyncObject;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceManager, null))) {
                    lock (InternalSyncObject)
                    {
                        if ((object.ReferenceEquals(resourceManager, null))) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsario.Controls.Resources.Errors", typeof(Errors).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref resourceManager, temp);
                        }
                    }
                }
                return resourceManager;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static string AcquisitionsViewModel_HRMChannelAlreadySelected {
            get {
                return ResourceManager.GetString("AcquisitionsViewModel_HRMChannelAlreadySelected", resourceCulture);
            }
        }
        public static string AcquisitionsViewModel_HRMIncompatibleInMelt {
            get {
                return ResourceManager.GetString("AcquisitionsViewModel_HRMIncompatibleInMelt", resourceCulture);
            }
        }
        public static string AcquisitionsViewModel_HRMNotSelectableInCycling {
            get {
                return ResourceManager.GetString("AcquisitionsViewModel_HRMNotSelectableInCycling", resourceCulture);
            }
        }
        public static string AcquisitionsViewModel_IncompatibleAcquisitionForMelt {
            get {
                return ResourceManager.GetString("AcquisitionsViewModel_IncompatibleAcquisitionForMelt", resourceCulture);
            }
        }
        public static string AcquisitionsViewModel_NotPossibleToCombineHRM {
            get {
                return ResourceManager.GetString("AcquisitionsViewModel_NotPossibleToCombineHRM", resourceCulture);
            }
        }
        public static string EditChannelViewModel_DuplicateChannelNameValidationError {
            get {
                return ResourceManager.GetString("EditChannelViewModel_DuplicateChannelNameValidationError", resourceCulture);
            }
        }
        public static string EditChannelViewModel_EmptyChannelNameValidationError {
            get {
                return ResourceManager.GetString("EditChannelViewModel_EmptyChannelNameValidationError", resourceCulture);
            }
        }
        public static string EditChannelViewModel_NoneChannelDetectorValidationError {
            get {
                return ResourceManager.GetString("EditChannelViewModel_NoneChannelDetectorValidationError", resourceCulture);
            }
        }
        public static string EditChannelViewModel_NoneChannelEmitterValidationError {
            get {
                return ResourceManager.GetString("EditChannelViewModel_NoneChannelEmitterValidationError", resourceCulture);
            }
        }
        public static string Longrange_CycleAmount_GreaterThanRepetitionCount {
            get {
                return ResourceManager.GetString("Longrange_CycleAmount_GreaterThanRepetitionCount", resourceCulture);
            }
        }
        public static string Longrange_CycleAmountInvalid {
            get {
                return ResourceManager.GetString("Longrange_CycleAmountInvalid", resourceCulture);
            }
        }
        public static string Longrange_DurationDeltaInvalid {
            get {
                return ResourceManager.GetString("Longrange_DurationDeltaInvalid", resourceCulture);
            }
        }
        public static string Longrange_EndHoldTimeInvalid {
            get {
                return ResourceManager.GetString("Longrange_EndHoldTimeInvalid", resourceCulture);
            }
        }
        public static string RunPhaseControl_RampInvalid {
            get {
                return ResourceManager.GetString("RunPhaseControl_RampInvalid", resourceCulture);
            }
        }
        public static string RunPhaseEditor_RunPhaseInvalid {
            get {
                return ResourceManager.GetString("RunPhaseEditor_RunPhaseInvalid", resourceCulture);
            }
        }
        public static string RunPhaseEditor_RunProfileMustNotBeEmpty {
            get {
                return ResourceManager.GetString("RunPhaseEditor_RunProfileMustNotBeEmpty", resourceCulture);
            }
        }
        public static string TemperatureDelta_CannotBeZero {
            get {
                return ResourceManager.GetString("TemperatureDelta_CannotBeZero", resourceCulture);
            }
        }
        public static string TemperatureStepView_ToolTipLongRangeInvalid_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipLongRangeInvalid_lbl", resourceCulture);
            }
        }
        public static string TemperatureStepView_ToolTipShortRangeInvalid_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipShortRangeInvalid_lbl", resourceCulture);
            }
        }
        public static string TemperatureStepView_ToolTipTouchdownInvalid_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipTouchdownInvalid_lbl", resourceCulture);
            }
        }
        public static string TemperatureStepView_ToolTipTouchupInvalid_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipTouchupInvalid_lbl", resourceCulture);
            }
        }
        public static string Touchdown_CycleAmountInvalid {
            get {
                return ResourceManager.GetString("Touchdown_CycleAmountInvalid", resourceCulture);
            }
        }
        public static string Touchdown_TemperatureDeltaInvalid {
            get {
                return ResourceManager.GetString("Touchdown_TemperatureDeltaInvalid", resourceCulture);
            }
        }
        public class ResourceNames {
            public const string AcquisitionsViewModel_HRMChannelAlreadySelected = "AcquisitionsViewModel_HRMChannelAlreadySelected";
            public const string AcquisitionsViewModel_HRMIncompatibleInMelt = "AcquisitionsViewModel_HRMIncompatibleInMelt";
            public const string AcquisitionsViewModel_HRMNotSelectableInCycling = "AcquisitionsViewModel_HRMNotSelectableInCycling";
            public const string AcquisitionsViewModel_IncompatibleAcquisitionForMelt = "AcquisitionsViewModel_IncompatibleAcquisitionForMelt";
            public const string AcquisitionsViewModel_NotPossibleToCombineHRM = "AcquisitionsViewModel_NotPossibleToCombineHRM";
            public const string EditChannelViewModel_DuplicateChannelNameValidationError = "EditChannelViewModel_DuplicateChannelNameValidationError";
            public const string EditChannelViewModel_EmptyChannelNameValidationError = "EditChannelViewModel_EmptyChannelNameValidationError";
            public const string EditChannelViewModel_NoneChannelDetectorValidationError = "EditChannelViewModel_NoneChannelDetectorValidationError";
            public const string EditChannelViewModel_NoneChannelEmitterValidationError = "EditChannelViewModel_NoneChannelEmitterValidationError";
            public const string Longrange_CycleAmount_GreaterThanRepetitionCount = "Longrange_CycleAmount_GreaterThanRepetitionCount";
            public const string Longrange_CycleAmountInvalid = "Longrange_CycleAmountInvalid";
            public const string Longrange_DurationDeltaInvalid = "Longrange_DurationDeltaInvalid";
            public const string Longrange_EndHoldTimeInvalid = "Longrange_EndHoldTimeInvalid";
            public const string RunPhaseControl_RampInvalid = "RunPhaseControl_RampInvalid";
            public const string RunPhaseEditor_RunPhaseInvalid = "RunPhaseEditor_RunPhaseInvalid";
            public const string RunPhaseEditor_RunProfileMustNotBeEmpty = "RunPhaseEditor_RunProfileMustNotBeEmpty";
            public const string TemperatureDelta_CannotBeZero = "TemperatureDelta_CannotBeZero";
            public const string TemperatureStepView_ToolTipLongRangeInvalid_lbl = "TemperatureStepView_ToolTipLongRangeInvalid_lbl";
            public const string TemperatureStepView_ToolTipShortRangeInvalid_lbl = "TemperatureStepView_ToolTipShortRangeInvalid_lbl";
            public const string TemperatureStepView_ToolTipTouchdownInvalid_lbl = "TemperatureStepView_ToolTipTouchdownInvalid_lbl";
            public const string TemperatureStepView_ToolTipTouchupInvalid_lbl = "TemperatureStepView_ToolTipTouchupInvalid_lbl";
            public const string Touchdown_CycleAmountInvalid = "Touchdown_CycleAmountInvalid";
            public const string Touchdown_TemperatureDeltaInvalid = "Touchdown_TemperatureDeltaInvalid";
        }
        public class MessageKeys {
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionsViewModel_HRMChannelAlreadySelected {
                get {
                    return acquisitionsViewModelHRMChannelAlreadySelected;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionsViewModel_HRMIncompatibleInMelt {
                get {
                    return acquisitionsViewModelHRMIncompatibleInMelt;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionsViewModel_HRMNotSelectableInCycling {
                get {
                    return acquisitionsViewModelHRMNotSelectableInCycling;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionsViewModel_IncompatibleAcquisitionForMelt {
                get {
                    return acquisitionsViewModelIncompatibleAcquisitionForMelt;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AcquisitionsViewModel_NotPossibleToCombineHRM {
                get {
                    return acquisitionsViewModelNotPossibleToCombineHRM;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelViewModel_DuplicateChannelNameValidationError {
                get {
                    return editChannelViewModelDuplicateChannelNameValidationError;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelViewModel_EmptyChannelNameValidationError {
                get {
                    return editChannelViewModelEmptyChannelNameValidationError;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelViewModel_NoneChannelDetectorValidationError {
                get {
                    return editChannelViewModelNoneChannelDetectorValidationError;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelViewModel_NoneChannelEmitterValidationError {
                get {
                    return editChannelViewModelNoneChannelEmitterValidationError;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_CycleAmount_GreaterThanRepetitionCount {
                get {
                    return longrangeCycleAmountGreaterThanRepetitionCount;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_CycleAmountInvalid {
                get {
                    return longrangeCycleAmountInvalid;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_DurationDeltaInvalid {
                get {
                    return longrangeDurationDeltaInvalid;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_EndHoldTimeInvalid {
                get {
                    return longrangeEndHoldTimeInvalid;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunPhaseControl_RampInvalid {
                get {
                    return runPhaseControlRampInvalid;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunPhaseEditor_RunPhaseInvalid {
                get {
                    return runPhaseEditorRunPhaseInvalid;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunPhaseEditor_RunProfileMustNotBeEmpty {
                get {
                    return runPhaseEditorRunProfileMustNotBeEmpty;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureDelta_CannotBeZero {
                get {
                    return temperatureDeltaCannotBeZero;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipLongRangeInvalid_lbl {
                get {
                    return temperatureStepViewToolTipLongRangeInvalidLbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipShortRangeInvalid_lbl {
                get {
                    return temperatureStepViewToolTipShortRangeInvalidLbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipTouchdownInvalid_lbl {
                get {
                    return temperatureStepViewToolTipTouchdownInvalidLbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipTouchupInvalid_lbl {
                get {
                    return temperatureStepViewToolTipTouchupInvalidLbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_CycleAmountInvalid {
                get {
                    return touchdownCycleAmountInvalid;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_TemperatureDeltaInvalid {
                get {
                    return touchdownTemperatureDeltaInvalid;
                }
            }
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey acquisitionsViewModelHRMChannelAlreadySelected;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey acquisitionsViewModelHRMIncompatibleInMelt;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey acquisitionsViewModelHRMNotSelectableInCycling;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey acquisitionsViewModelIncompatibleAcquisitionForMelt;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey acquisitionsViewModelNotPossibleToCombineHRM;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey editChannelViewModelDuplicateChannelNameValidationError;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey editChannelViewModelEmptyChannelNameValidationError;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey editChannelViewModelNoneChannelDetectorValidationError;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey editChannelViewModelNoneChannelEmitterValidationError;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey longrangeCycleAmountGreaterThanRepetitionCount;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey longrangeCycleAmountInvalid;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey longrangeDurationDeltaInvalid;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey longrangeEndHoldTimeInvalid;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey runPhaseControlRampInvalid;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey runPhaseEditorRunPhaseInvalid;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey runPhaseEditorRunProfileMustNotBeEmpty;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey temperatureDeltaCannotBeZero;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey temperatureStepViewToolTipLongRangeInvalidLbl;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey temperatureStepViewToolTipShortRangeInvalidLbl;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey temperatureStepViewToolTipTouchdownInvalidLbl;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey temperatureStepViewToolTipTouchupInvalidLbl;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey touchdownCycleAmountInvalid;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey touchdownTemperatureDeltaInvalid;

            static MessageKeys() {
                acquisitionsViewModelHRMChannelAlreadySelected = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AcquisitionsViewModel_HRMChannelAlreadySelected", 1450022);
                acquisitionsViewModelHRMIncompatibleInMelt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AcquisitionsViewModel_HRMIncompatibleInMelt", 1450017);
                acquisitionsViewModelHRMNotSelectableInCycling = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AcquisitionsViewModel_HRMNotSelectableInCycling", 1450016);
                acquisitionsViewModelIncompatibleAcquisitionForMelt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AcquisitionsViewModel_IncompatibleAcquisitionForMelt", 1450018);
                acquisitionsViewModelNotPossibleToCombineHRM = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AcquisitionsViewModel_NotPossibleToCombineHRM", 1450019);
                editChannelViewModelDuplicateChannelNameValidationError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "EditChannelViewModel_DuplicateChannelNameValidationError", 1450015);
                editChannelViewModelEmptyChannelNameValidationError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "EditChannelViewModel_EmptyChannelNameValidationError", 1450012);
                editChannelViewModelNoneChannelDetectorValidationError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "EditChannelViewModel_NoneChannelDetectorValidationError", 1450013);
                editChannelViewModelNoneChannelEmitterValidationError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "EditChannelViewModel_NoneChannelEmitterValidationError", 1450014);
                longrangeCycleAmountGreaterThanRepetitionCount = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "Longrange_CycleAmount_GreaterThanRepetitionCount", 1450021);
                longrangeCycleAmountInvalid = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "Longrange_CycleAmountInvalid", 1450000);
                longrangeDurationDeltaInvalid = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "Longrange_DurationDeltaInvalid", 1450001);
                longrangeEndHoldTimeInvalid = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "Longrange_EndHoldTimeInvalid", 1450020);
                runPhaseControlRampInvalid = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "RunPhaseControl_RampInvalid", 1450002);
                runPhaseEditorRunPhaseInvalid = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "RunPhaseEditor_RunPhaseInvalid", 1450010);
                runPhaseEditorRunProfileMustNotBeEmpty = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "RunPhaseEditor_RunProfileMustNotBeEmpty", 1450009);
                temperatureDeltaCannotBeZero = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "TemperatureDelta_CannotBeZero", 1450011);
                temperatureStepViewToolTipLongRangeInvalidLbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "TemperatureStepView_ToolTipLongRangeInvalid_lbl", 1450005);
                temperatureStepViewToolTipShortRangeInvalidLbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "TemperatureStepView_ToolTipShortRangeInvalid_lbl", 1450006);
                temperatureStepViewToolTipTouchdownInvalidLbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "TemperatureStepView_ToolTipTouchdownInvalid_lbl", 1450007);
                temperatureStepViewToolTipTouchupInvalidLbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "TemperatureStepView_ToolTipTouchupInvalid_lbl", 1450008);
                touchdownCycleAmountInvalid = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "Touchdown_CycleAmountInvalid", 1450003);
                touchdownTemperatureDeltaInvalid = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "Touchdown_TemperatureDeltaInvalid", 1450004);
            }

        }
    }
}
