namespace Dalsario.Process.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class TechnicalMessages {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public TechnicalMessages() {
        }
        
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Dalsario.Process.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly));
                        }
                    } finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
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
        
        public static string CyclingPhasePairsWithMelt {
            get {
                return ResourceManager.GetString("CyclingPhasePairsWithMelt", _resourceCulture);
            }
        }
        
        public static string ExperimentController_ErrorsOccurredDuringDeserialization {
            get {
                return ResourceManager.GetString("ExperimentController_ErrorsOccurredDuringDeserialization", _resourceCulture);
            }
        }
        
        public static string ExperimentController_ExperimentCreatedFromFileSystem {
            get {
                return ResourceManager.GetString("ExperimentController_ExperimentCreatedFromFileSystem", _resourceCulture);
            }
        }
        
        public static string ExperimentController_ExperimentIsNull {
            get {
                return ResourceManager.GetString("ExperimentController_ExperimentIsNull", _resourceCulture);
            }
        }
        
        public static string ExperimentController_InformationIsMissingBecausePluginIncompatible {
            get {
                return ResourceManager.GetString("ExperimentController_InformationIsMissingBecausePluginIncompatible", _resourceCulture);
            }
        }
        
        public static string ExperimentController_InformationIsMissingBecausePluginNotInstaled {
            get {
                return ResourceManager.GetString("ExperimentController_InformationIsMissingBecausePluginNotInstaled", _resourceCulture);
            }
        }
        
        public static string ExperimentController_NewExperimentCreated {
            get {
                return ResourceManager.GetString("ExperimentController_NewExperimentCreated", _resourceCulture);
            }
        }
        
        public static string ExperimentController_NotPossibleToImportProperty {
            get {
                return ResourceManager.GetString("ExperimentController_NotPossibleToImportProperty", _resourceCulture);
            }
        }
        
        public static string ExperimentController_UserProceededWithInvalidSignature {
            get {
                return ResourceManager.GetString("ExperimentController_UserProceededWithInvalidSignature", _resourceCulture);
            }
        }
        
        public static string ExperimentPropertyChangedRegisterService_DynamicError {
            get {
                return ResourceManager.GetString("ExperimentPropertyChangedRegisterService_DynamicError", _resourceCulture);
            }
        }
        
        public static string GreenAcquisitionExistBesidesMeltOnMelt {
            get {
                return ResourceManager.GetString("GreenAcquisitionExistBesidesMeltOnMelt", _resourceCulture);
            }
        }
        
        public static string HrmNotAllowedCyclingPhases {
            get {
                return ResourceManager.GetString("HrmNotAllowedCyclingPhases", _resourceCulture);
            }
        }
        
        public static string InvalidAutoGainSettings {
            get {
                return ResourceManager.GetString("InvalidAutoGainSettings", _resourceCulture);
            }
        }
        
        public static string KitInfoFileCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("KitInfoFileCouldNotBeLoaded", _resourceCulture);
            }
        }
        
        public static string NoFurtherAcquisitionOnGreenOnMeltPhases {
            get {
                return ResourceManager.GetString("NoFurtherAcquisitionOnGreenOnMeltPhases", _resourceCulture);
            }
        }
        
        public static string NoOtherAcquisitionsThanMeltOnMeltPhases {
            get {
                return ResourceManager.GetString("NoOtherAcquisitionsThanMeltOnMeltPhases", _resourceCulture);
            }
        }
        
        public static string NoOtherChannelsOtherThanMeltOnMeltPhases {
            get {
                return ResourceManager.GetString("NoOtherChannelsOtherThanMeltOnMeltPhases", _resourceCulture);
            }
        }
        
        public static string OneAcquisitionCyclingMatchesOneOnMeltPhases {
            get {
                return ResourceManager.GetString("OneAcquisitionCyclingMatchesOneOnMeltPhases", _resourceCulture);
            }
        }
        
        public static string ProblemWithKitInfoFile {
            get {
                return ResourceManager.GetString("ProblemWithKitInfoFile", _resourceCulture);
            }
        }
        
        public static string RunProfileViewModel_UpdateAfterImport {
            get {
                return ResourceManager.GetString("RunProfileViewModel_UpdateAfterImport", _resourceCulture);
            }
        }
        
        public static string UnknownNodeInKitInfo {
            get {
                return ResourceManager.GetString("UnknownNodeInKitInfo", _resourceCulture);
            }
        }
        
        public class ResourceNames {
            
            public const string CyclingPhasePairsWithMelt = "CyclingPhasePairsWithMelt";
            
            public const string ExperimentController_ErrorsOccurredDuringDeserialization = "ExperimentController_ErrorsOccurredDuringDeserialization";
            
            public const string ExperimentController_ExperimentCreatedFromFileSystem = "ExperimentController_ExperimentCreatedFromFileSystem";
            
            public const string ExperimentController_ExperimentIsNull = "ExperimentController_ExperimentIsNull";
            
            public const string ExperimentController_InformationIsMissingBecausePluginIncompatible = "ExperimentController_InformationIsMissingBecausePluginIncompatible";
            
            public const string ExperimentController_InformationIsMissingBecausePluginNotInstaled = "ExperimentController_InformationIsMissingBecausePluginNotInstaled";
            
            public const string ExperimentController_NewExperimentCreated = "ExperimentController_NewExperimentCreated";
            
            public const string ExperimentController_NotPossibleToImportProperty = "ExperimentController_NotPossibleToImportProperty";
            
            public const string ExperimentController_UserProceededWithInvalidSignature = "ExperimentController_UserProceededWithInvalidSignature";
            
            public const string ExperimentPropertyChangedRegisterService_DynamicError = "ExperimentPropertyChangedRegisterService_DynamicError";
            
            public const string GreenAcquisitionExistBesidesMeltOnMelt = "GreenAcquisitionExistBesidesMeltOnMelt";
            
            public const string HrmNotAllowedCyclingPhases = "HrmNotAllowedCyclingPhases";
            
            public const string InvalidAutoGainSettings = "InvalidAutoGainSettings";
            
            public const string KitInfoFileCouldNotBeLoaded = "KitInfoFileCouldNotBeLoaded";

            public const string NoFurtherAcquisitionOnGreenOnMeltPhases = "NoFurtherAcquisitionOnGreenOnMeltPhases";
            
            public const string NoOtherAcquisitionsThanMeltOnMeltPhases = "NoOtherAcquisitionsThanMeltOnMeltPhases";
            
            public const string NoOtherChannelsOtherThanMeltOnMeltPhases = "NoOtherChannelsOtherThanMeltOnMeltPhases";
            
            public const string OneAcquisitionCyclingMatchesOneOnMeltPhases = "OneAcquisitionCyclingMatchesOneOnMeltPhases";
            
            public const string ProblemWithKitInfoFile = "ProblemWithKitInfoFile";

            public const string RunProfileViewModel_UpdateAfterImport = "RunProfileViewModel_UpdateAfterImport";
            
            public const string UnknownNodeInKitInfo = "UnknownNodeInKitInfo";
            
            public ResourceNames() {
            }
        }
        
        public class MessageKeys {
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cyclingPhasePairsWithMelt;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _errorsOccurredDuringDeserialization;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentCreatedFromFileSystem;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentIsNull;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _informationIsMissingBecausePluginIncompatible;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _informationIsMissingBecausePluginNotInstaled;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _newExperimentCreated;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _notPossibleToImportProperty;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _userProceededWithInvalidSignature;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _dynamicError;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _greenAcquisitionExistBesidesMeltOnMelt;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _hrmNotAllowedCyclingPhases;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _invalidAutoGainSettings;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _kitInfoFileCouldNotBeLoaded;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _noFurtherAcquisitionOnGreenOnMeltPhases;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _noOtherAcquisitionsThanMeltOnMeltPhases;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _noOtherChannelsOtherThanMeltOnMeltPhases;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _oneAcquisitionCyclingMatchesOneOnMeltPhases;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _problemWithKitInfoFile;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _updateAfterImport;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _unknownNodeInKitInfo;
            
            static MessageKeys() {
                _cyclingPhasePairsWithMelt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "CyclingPhasePairsWithMelt", 1240024);
                _errorsOccurredDuringDeserialization = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ExperimentController_ErrorsOccurredDuringDeserialization", 1240000);
                _experimentCreatedFromFileSystem = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ExperimentController_ExperimentCreatedFromFileSystem", 1240001);
                _experimentIsNull = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ExperimentController_ExperimentIsNull", 1240002);
                _informationIsMissingBecausePluginIncompatible = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ExperimentController_InformationIsMissingBecausePluginIncompatible", 1240009);
                _informationIsMissingBecausePluginNotInstaled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ExperimentController_InformationIsMissingBecausePluginNotInstaled", 1240010);
                _newExperimentCreated = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ExperimentController_NewExperimentCreated", 1240003);
                _notPossibleToImportProperty = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ExperimentController_NotPossibleToImportProperty", 1240008);
                _userProceededWithInvalidSignature = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ExperimentController_UserProceededWithInvalidSignature", 1240004);
                _dynamicError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ExperimentPropertyChangedRegisterService_DynamicError", 1240007);
                _greenAcquisitionExistBesidesMeltOnMelt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "GreenAcquisitionExistBesidesMeltOnMelt", 1240016);
                _hrmNotAllowedCyclingPhases = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "HrmNotAllowedCyclingPhases", 1240017);
                _invalidAutoGainSettings = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "InvalidAutoGainSettings", 1240026);
                _kitInfoFileCouldNotBeLoaded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "KitInfoFileCouldNotBeLoaded", 1240013);
                _noFurtherAcquisitionOnGreenOnMeltPhases = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "NoFurtherAcquisitionOnGreenOnMeltPhases", 1240019);
                _noOtherAcquisitionsThanMeltOnMeltPhases = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "NoOtherAcquisitionsThanMeltOnMeltPhases", 1240023);
                _noOtherChannelsOtherThanMeltOnMeltPhases = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "NoOtherChannelsOtherThanMeltOnMeltPhases", 1240020);
                _oneAcquisitionCyclingMatchesOneOnMeltPhases = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "OneAcquisitionCyclingMatchesOneOnMeltPhases", 1240021);
                _problemWithKitInfoFile = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ProblemWithKitInfoFile", 1240012);
                _updateAfterImport = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "RunProfileViewModel_UpdateAfterImport", 1240006);
                _unknownNodeInKitInfo = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "UnknownNodeInKitInfo", 1240014);
            }
            
            public MessageKeys() {
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclingPhasePairsWithMelt {
                get {
                    return _cyclingPhasePairsWithMelt;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_ErrorsOccurredDuringDeserialization {
                get {
                    return _errorsOccurredDuringDeserialization;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_ExperimentCreatedFromFileSystem {
                get {
                    return _experimentCreatedFromFileSystem;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_ExperimentIsNull {
                get {
                    return _experimentIsNull;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_InformationIsMissingBecausePluginIncompatible {
                get {
                    return _informationIsMissingBecausePluginIncompatible;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_InformationIsMissingBecausePluginNotInstaled {
                get {
                    return _informationIsMissingBecausePluginNotInstaled;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_NewExperimentCreated {
                get {
                    return _newExperimentCreated;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_NotPossibleToImportProperty {
                get {
                    return _notPossibleToImportProperty;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentController_UserProceededWithInvalidSignature {
                get {
                    return _userProceededWithInvalidSignature;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentPropertyChangedRegisterService_DynamicError {
                get {
                    return _dynamicError;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey GreenAcquisitionExistBesidesMeltOnMelt {
                get {
                    return _greenAcquisitionExistBesidesMeltOnMelt;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey HrmNotAllowedCyclingPhases {
                get {
                    return _hrmNotAllowedCyclingPhases;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey InvalidAutoGainSettings {
                get {
                    return _invalidAutoGainSettings;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey KitInfoFileCouldNotBeLoaded {
                get {
                    return _kitInfoFileCouldNotBeLoaded;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey NoFurtherAcquisitionOnGreenOnMeltPhases {
                get {
                    return _noFurtherAcquisitionOnGreenOnMeltPhases;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey NoOtherAcquisitionsThanMeltOnMeltPhases {
                get {
                    return _noOtherAcquisitionsThanMeltOnMeltPhases;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey NoOtherChannelsOtherThanMeltOnMeltPhases {
                get {
                    return _noOtherChannelsOtherThanMeltOnMeltPhases;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey OneAcquisitionCyclingMatchesOneOnMeltPhases {
                get {
                    return _oneAcquisitionCyclingMatchesOneOnMeltPhases;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ProblemWithKitInfoFile {
                get {
                    return _problemWithKitInfoFile;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunProfileViewModel_UpdateAfterImport {
                get {
                    return _updateAfterImport;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UnknownNodeInKitInfo {
                get {
                    return _unknownNodeInKitInfo;
                }
            }
        }
    }
}
