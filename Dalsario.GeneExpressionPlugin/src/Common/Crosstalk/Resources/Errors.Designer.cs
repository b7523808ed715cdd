namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources {
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    ///</summary>
    // Ignore Spelling: Dalsario

    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Errors {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static object syncObject;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        public Errors() {
		}
        
        /// <summary>
        ///   Gets a single instance of the class Errors for thread synchronization.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(syncObject, null)) {
                    System.Threading.Interlocked.CompareExchange(ref syncObject, new object(), null);
                }
                return syncObject;
            }
        }
        
        /// <summary>
        ///   Gets the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    lock(InternalSyncObject) {
                        if (object.ReferenceEquals(resourceMan, null)) {
                            System.Threading.Interlocked.Exchange(ref resourceMan, new global::System.Resources.ResourceManager("Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources.Errors", typeof(Errors).Assembly));
                        }
                    }
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.CreateCoefficientFactorS.IndexMustNotBeDuplicated.
        /// </summary>
        public static string CoefficientFactorsArgumentException_IndexDuplicateName {
            get {
                return ResourceManager.GetString("CoefficientFactorsArgumentException_IndexDuplicateName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.CrosstalkAnalysisController.InvalidCrosstalkSettings.
        /// </summary>
        public static string CrosstalkAnalysisController_InvalidCrosstalkSettings {
            get {
                return ResourceManager.GetString("CrosstalkAnalysisController_InvalidCrosstalkSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.CrosstalkSettings.AllNTCTubesMarkedAsNotValid.
        /// </summary>
        public static string CrosstalkSettingsView_AllNTCTubesNotValid {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_AllNTCTubesNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.CrosstalkSettings.NoNTCTubesSelected.
        /// </summary>
        public static string CrosstalkSettingValidationService_NoNTCTubesSelected {
            get {
                return ResourceManager.GetString("CrosstalkSettingValidationService_NoNTCTubesSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.CrosstalkSettings.NoReferenceTubesSelected.
        /// </summary>
        public static string CrosstalkSettingValidationService_NoReferenceTubesSelected {
            get {
                return ResourceManager.GetString("CrosstalkSettingValidationService_NoReferenceTubesSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.LoadCompensationFactors.NoFactorSelected.
        /// </summary>
        public static string LoadCompensationFactorsView_NoFactorSelected {
            get {
                return ResourceManager.GetString("LoadCompensationFactorsView_NoFactorSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.CrosstalkSettings.NonAdmin.
        /// </summary>
        public static string NonAdmin_Tooltip {
            get {
                return ResourceManager.GetString("NonAdmin_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.SaveCompensationFactors.EmptyName.
        /// </summary>
        public static string SaveCoefficientFactorsDialogViewModel_NameEmpty {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogViewModel_NameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Defines the resource names defined in this file as publicly visible constants.
        /// </summary>
        public class ResourceNames {
            
            public const string CoefficientFactorsArgumentException_IndexDuplicateName = "CoefficientFactorsArgumentException_IndexDuplicateName";
            
            public const string CrosstalkAnalysisController_InvalidCrosstalkSettings = "CrosstalkAnalysisController_InvalidCrosstalkSettings";
            
            public const string CrosstalkSettingsView_AllNTCTubesNotValid = "CrosstalkSettingsView_AllNTCTubesNotValid";
            
            public const string CrosstalkSettingValidationService_NoNTCTubesSelected = "CrosstalkSettingValidationService_NoNTCTubesSelected";
            
            public const string CrosstalkSettingValidationService_NoReferenceTubesSelected = "CrosstalkSettingValidationService_NoReferenceTubesSelected";
            
            public const string LoadCompensationFactorsView_NoFactorSelected = "LoadCompensationFactorsView_NoFactorSelected";
            
            public const string NonAdmin_Tooltip = "NonAdmin_Tooltip";
            
            public const string SaveCoefficientFactorsDialogViewModel_NameEmpty = "SaveCoefficientFactorsDialogViewModel_NameEmpty";
		}
        
        /// <summary>
        ///   Defines the message keys defined in this file as publicly visible constants.
        /// </summary>
        public class MessageKeys {

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey KeyCoefficientFactorsArgumentException_IndexDuplicateName;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey KeyCrosstalkAnalysisController_InvalidCrosstalkSettings;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey KeyCrosstalkSettingsView_AllNTCTubesNotValid;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey KeyCrosstalkSettingValidationService_NoNTCTubesSelected;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey KeyCrosstalkSettingValidationService_NoReferenceTubesSelected;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey KeyLoadCompensationFactorsView_NoFactorSelected;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey KeyNonAdmin_Tooltip;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey KeySaveCoefficientFactorsDialogViewModel_NameEmpty;

            static MessageKeys() {
                KeyCoefficientFactorsArgumentException_IndexDuplicateName = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "CoefficientFactorsArgumentException_IndexDuplicateName", 10010004);
                KeyCrosstalkAnalysisController_InvalidCrosstalkSettings = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "CrosstalkAnalysisController_InvalidCrosstalkSettings", 10010000);
                KeyCrosstalkSettingsView_AllNTCTubesNotValid = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "CrosstalkSettingsView_AllNTCTubesNotValid", 10010001);
                KeyCrosstalkSettingValidationService_NoNTCTubesSelected = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "CrosstalkSettingValidationService_NoNTCTubesSelected", 10010002);
                KeyCrosstalkSettingValidationService_NoReferenceTubesSelected = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "CrosstalkSettingValidationService_NoReferenceTubesSelected", 10010003);
                KeyLoadCompensationFactorsView_NoFactorSelected = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "LoadCompensationFactorsView_NoFactorSelected", 10010006);
                KeyNonAdmin_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "NonAdmin_Tooltip", 10010007);
                KeySaveCoefficientFactorsDialogViewModel_NameEmpty = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "SaveCoefficientFactorsDialogViewModel_NameEmpty", 10010005);
            }
            
            /// <summary>
            ///   Looks up a message key that corresponds to a localized string similar to Error.CreateCoefficientFactorS.IndexMustNotBeDuplicated.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CoefficientFactorsArgumentException_IndexDuplicateName => KeyCoefficientFactorsArgumentException_IndexDuplicateName;

            /// <summary>
            ///   Looks up a message key that corresponds to a localized string similar to Error.CrosstalkAnalysisController.InvalidCrosstalkSettings.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkAnalysisController_InvalidCrosstalkSettings => KeyCrosstalkAnalysisController_InvalidCrosstalkSettings;

            /// <summary>
            ///   Looks up a message key that corresponds to a localized string similar to Error.CrosstalkSettings.AllNTCTubesMarkedAsNotValid.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_AllNTCTubesNotValid => KeyCrosstalkSettingsView_AllNTCTubesNotValid;

            /// <summary>
            ///   Looks up a message key that corresponds to a localized string similar to Error.CrosstalkSettings.NoNTCTubesSelected.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingValidationService_NoNTCTubesSelected => KeyCrosstalkSettingValidationService_NoNTCTubesSelected;

            /// <summary>
            ///   Looks up a message key that corresponds to a localized string similar to Error.CrosstalkSettings.NoReferenceTubesSelected.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingValidationService_NoReferenceTubesSelected => KeyCrosstalkSettingValidationService_NoReferenceTubesSelected;

            /// <summary>
            ///   Looks up a message key that corresponds to a localized string similar to Error.LoadCompensationFactors.NoFactorSelected.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey LoadCompensationFactorsView_NoFactorSelected => KeyLoadCompensationFactorsView_NoFactorSelected;

            /// <summary>
            ///   Looks up a message key that corresponds to a localized string similar to Error.CrosstalkSettings.NonAdmin.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NonAdmin_Tooltip => KeyNonAdmin_Tooltip;

            /// <summary>
            ///   Looks up a message key that corresponds to a localized string similar to Error.SaveCompensationFactors.EmptyName.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogViewModel_NameEmpty => KeySaveCoefficientFactorsDialogViewModel_NameEmpty;       
        }
    }
}
