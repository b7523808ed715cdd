namespace Dalsario.Device.Resources {
    using System.Reflection;
    
    /// <summary>Error resources.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class Errors {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Errors() {
        }

        /// <summary>Gets the internal sync object.</summary>
        /// <value>The internal sync object.</value>
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(Errors._internalSyncObject, null)) {
                    System.Threading.Interlocked.CompareExchange(ref Errors._internalSyncObject, new object(), null);
                }
                return Errors._internalSyncObject;
            }
        }
        
        /// <summary>Gets the resource manager.</summary>
        /// <value>The resource manager.</value>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals((Errors._resourceManager), null)) {
                    System.Threading.Monitor.Enter(Errors.InternalSyncObject);
                    try {
                        if (object.ReferenceEquals((Errors._resourceManager), null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsario.Device.Resources.Errors", typeof(Errors).Assembly);
                            System.Threading.Interlocked.Exchange(ref Errors._resourceManager, temp);
                        }
                    }
                    finally {
                        System.Threading.Monitor.Exit(Errors.InternalSyncObject);
                    }
                }
                return Errors._resourceManager;
            }
        }

        /// <summary>Gets or sets the culture.</summary>
        /// <value>The culture.</value>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return Errors._resourceCulture;
            }
            set {
                Errors._resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ChamberLidOpenDuringRunError string.
        /// </summary>
        public static string CyclerManager_ChamberLidOpenDuringRunError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ChamberLidOpenDuringRunError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ChamberTemperatureOver140Error string.
        /// </summary>
        public static string CyclerManager_ChamberTemperatureOver140Error {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ChamberTemperatureOver140Error, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_CommunicationError string.
        /// </summary>
        public static string CyclerManager_CommunicationError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_CommunicationError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ConnectionPortNotAvailable string.
        /// </summary>
        public static string CyclerManager_ConnectionPortNotAvailable {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ConnectionPortNotAvailable, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_DetectorMotorJamError string.
        /// </summary>
        public static string CyclerManager_DetectorMotorJamError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_DetectorMotorJamError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_DoingTemperatureControlOufOfTimeSpanError string.
        /// </summary>
        public static string CyclerManager_DoingTemperatureControlOufOfTimeSpanError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_DoingTemperatureControlOufOfTimeSpanError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ErrorInRecovery string.
        /// </summary>
        public static string CyclerManager_ErrorInRecovery {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ErrorInRecovery, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ErrorRecovered string.
        /// </summary>
        public static string CyclerManager_ErrorRecovered {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ErrorRecovered, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ErrorSeverityAndDescriptionFormat string.
        /// </summary>
        public static string CyclerManager_ErrorSeverityAndDescriptionFormat {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ErrorSeverityAndDescriptionFormat, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ErrorUnrecoverableCyclerDisconnected string.
        /// </summary>
        public static string CyclerManager_ErrorUnrecoverableCyclerDisconnected {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ErrorUnrecoverableCyclerDisconnected, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ErrorUnrecoverableCyclerNotUsable string.
        /// </summary>
        public static string CyclerManager_ErrorUnrecoverableCyclerNotUsable {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ErrorUnrecoverableCyclerNotUsable, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ErrorUnrecoverableCyclerUsable string.
        /// </summary>
        public static string CyclerManager_ErrorUnrecoverableCyclerUsable {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ErrorUnrecoverableCyclerUsable, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_FETTemperatureOver70Error string.
        /// </summary>
        public static string CyclerManager_FETTemperatureOver70Error {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_FETTemperatureOver70Error, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_HeaterFanSpeedOutOfRange string.
        /// </summary>
        public static string CyclerManager_HeaterFanSpeedOutOfRange {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_HeaterFanSpeedOutOfRange, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_InitializationError string.
        /// </summary>
        public static string CyclerManager_InitializationError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_InitializationError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_MachineUnpluggedDuringRunError string.
        /// </summary>
        public static string CyclerManager_MachineUnpluggedDuringRunError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_MachineUnpluggedDuringRunError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_RotorStalledError string.
        /// </summary>
        public static string CyclerManager_RotorStalledError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_RotorStalledError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_SetRotorSpeedFailedError string.
        /// </summary>
        public static string CyclerManager_SetRotorSpeedFailedError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_SetRotorSpeedFailedError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_SourceMotorJamError string.
        /// </summary>
        public static string CyclerManager_SourceMotorJamError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_SourceMotorJamError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_TemperatureOutOfTimeSpanError string.
        /// </summary>
        public static string CyclerManager_TemperatureOutOfTimeSpanError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_TemperatureOutOfTimeSpanError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_ThermistorOpenError string.
        /// </summary>
        public static string CyclerManager_ThermistorOpenError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_ThermistorOpenError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_TooManyMachineErrors string.
        /// </summary>
        public static string CyclerManager_TooManyMachineErrors {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_TooManyMachineErrors, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_UncompatibleDevicedetectedError string.
        /// </summary>
        public static string CyclerManager_UncompatibleDevicedetectedError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_UncompatibleDevicedetectedError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized CyclerManager_UndefinedError string.
        /// </summary>
        public static string CyclerManager_UndefinedError {
            get {
                return ResourceManager.GetString(
                    ResourceNames.CyclerManager_UndefinedError, 
                    _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Holds error resource name constants.
        /// </summary>
        public class ResourceNames {
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ChamberLidOpenDuringRunError resource.
            /// </summary>
            public const string CyclerManager_ChamberLidOpenDuringRunError = "CyclerManager_ChamberLidOpenDuringRunError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ChamberTemperatureOver140Error resource.
            /// </summary>
            public const string CyclerManager_ChamberTemperatureOver140Error = "CyclerManager_ChamberTemperatureOver140Error";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_CommunicationError resource.
            /// </summary>
            public const string CyclerManager_CommunicationError = "CyclerManager_CommunicationError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ConnectionPortNotAvailable resource.
            /// </summary>
            public const string CyclerManager_ConnectionPortNotAvailable = "CyclerManager_ConnectionPortNotAvailable";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_DetectorMotorJamError resource.
            /// </summary>
            public const string CyclerManager_DetectorMotorJamError = "CyclerManager_DetectorMotorJamError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_DoingTemperatureControlOufOfTimeSpanError resource.
            /// </summary>
            public const string CyclerManager_DoingTemperatureControlOufOfTimeSpanError = "CyclerManager_DoingTemperatureControlOufOfTimeSpanError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ErrorInRecovery resource.
            /// </summary>
            public const string CyclerManager_ErrorInRecovery = "CyclerManager_ErrorInRecovery";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ErrorRecovered resource.
            /// </summary>
            public const string CyclerManager_ErrorRecovered = "CyclerManager_ErrorRecovered";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ErrorSeverityAndDescriptionFormat resource.
            /// </summary>
            public const string CyclerManager_ErrorSeverityAndDescriptionFormat = "CyclerManager_ErrorSeverityAndDescriptionFormat";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ErrorUnrecoverableCyclerDisconnected resource.
            /// </summary>
            public const string CyclerManager_ErrorUnrecoverableCyclerDisconnected = "CyclerManager_ErrorUnrecoverableCyclerDisconnected";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ErrorUnrecoverableCyclerNotUsable resource.
            /// </summary>
            public const string CyclerManager_ErrorUnrecoverableCyclerNotUsable = "CyclerManager_ErrorUnrecoverableCyclerNotUsable";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ErrorUnrecoverableCyclerUsable resource.
            /// </summary>
            public const string CyclerManager_ErrorUnrecoverableCyclerUsable = "CyclerManager_ErrorUnrecoverableCyclerUsable";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_FETTemperatureOver70Error resource.
            /// </summary>
            public const string CyclerManager_FETTemperatureOver70Error = "CyclerManager_FETTemperatureOver70Error";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_HeaterFanSpeedOutOfRange resource.
            /// </summary>
            public const string CyclerManager_HeaterFanSpeedOutOfRange = "CyclerManager_HeaterFanSpeedOutOfRange";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_InitializationError resource.
            /// </summary>
            public const string CyclerManager_InitializationError = "CyclerManager_InitializationError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_MachineUnpluggedDuringRunError resource.
            /// </summary>
            public const string CyclerManager_MachineUnpluggedDuringRunError = "CyclerManager_MachineUnpluggedDuringRunError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_RotorStalledError resource.
            /// </summary>
            public const string CyclerManager_RotorStalledError = "CyclerManager_RotorStalledError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_SetRotorSpeedFailedError resource.
            /// </summary>
            public const string CyclerManager_SetRotorSpeedFailedError = "CyclerManager_SetRotorSpeedFailedError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_SourceMotorJamError resource.
            /// </summary>
            public const string CyclerManager_SourceMotorJamError = "CyclerManager_SourceMotorJamError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_TemperatureOutOfTimeSpanError resource.
            /// </summary>
            public const string CyclerManager_TemperatureOutOfTimeSpanError = "CyclerManager_TemperatureOutOfTimeSpanError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_ThermistorOpenError resource.
            /// </summary>
            public const string CyclerManager_ThermistorOpenError = "CyclerManager_ThermistorOpenError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_TooManyMachineErrors resource.
            /// </summary>
            public const string CyclerManager_TooManyMachineErrors = "CyclerManager_TooManyMachineErrors";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_UncompatibleDevicedetectedError resource.
            /// </summary>
            public const string CyclerManager_UncompatibleDevicedetectedError = "CyclerManager_UncompatibleDevicedetectedError";
            
            /// <summary>
            ///   Specifies the resource name for the CyclerManager_UndefinedError resource.
            /// </summary>
            public const string CyclerManager_UndefinedError = "CyclerManager_UndefinedError";
            
            /// <summary>Initializes a new instance of the <see cref="ResourceNames" /> class.</summary>
            public ResourceNames() {
            }
        }
        
        /// <summary>Message keys.</summary>
        public class MessageKeys {
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _chamberLidOpenDuringRunError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _chamberTemperatureOver140Error;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _communicationError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _connectionPortNotAvailable;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _detectorMotorJamError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _doingTemperatureControlOufOfTimeSpanError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _errorInRecovery;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _errorRecovered;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _errorSeverityAndDescriptionFormat;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _errorUnrecoverableCyclerDisconnected;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _errorUnrecoverableCyclerNotUsable;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _errorUnrecoverableCyclerUsable;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _fetTemperatureOver70Error;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _heaterFanSpeedOutOfRange;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _initializationError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _machineUnpluggedDuringRunError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _rotorStalledError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _setRotorSpeedFailedError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _sourceMotorJamError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _temperatureOutOfTimeSpanError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _thermistorOpenError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _tooManyMachineErrors;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _uncompatibleDevicedetectedError;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _undefinedError;

            /// <summary>Initializes a new instance of the <see cref="MessageKeys" /> class.</summary>
            public MessageKeys() {
            }

            static MessageKeys() {
                _chamberLidOpenDuringRunError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ChamberLidOpenDuringRunError, 1650002);
                _chamberTemperatureOver140Error = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ChamberTemperatureOver140Error, 1650003);
                _communicationError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_CommunicationError, 1650024);
                _connectionPortNotAvailable = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ConnectionPortNotAvailable, 1650027);
                _detectorMotorJamError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_DetectorMotorJamError, 1650006);
                _doingTemperatureControlOufOfTimeSpanError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_DoingTemperatureControlOufOfTimeSpanError, 1650028);
                _errorInRecovery = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ErrorInRecovery, 1650020);
                _errorRecovered = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ErrorRecovered, 1650021);
                _errorSeverityAndDescriptionFormat = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ErrorSeverityAndDescriptionFormat, 1650026);
                _errorUnrecoverableCyclerDisconnected = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ErrorUnrecoverableCyclerDisconnected, 1650029);
                _errorUnrecoverableCyclerNotUsable = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ErrorUnrecoverableCyclerNotUsable, 1650022);
                _errorUnrecoverableCyclerUsable = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ErrorUnrecoverableCyclerUsable, 1650023);
                _fetTemperatureOver70Error = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_FETTemperatureOver70Error, 1650007);
                _heaterFanSpeedOutOfRange = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_HeaterFanSpeedOutOfRange, 1650031);
                _initializationError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_InitializationError, 1650030);
                _machineUnpluggedDuringRunError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_MachineUnpluggedDuringRunError, 1650009);
                _rotorStalledError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_RotorStalledError, 1650010);
                _setRotorSpeedFailedError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_SetRotorSpeedFailedError, 1650011);
                _sourceMotorJamError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_SourceMotorJamError, 1650012);
                _temperatureOutOfTimeSpanError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_TemperatureOutOfTimeSpanError, 1650014);
                _thermistorOpenError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_ThermistorOpenError, 1650015);
                _tooManyMachineErrors = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_TooManyMachineErrors, 1650016);
                _uncompatibleDevicedetectedError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_UncompatibleDevicedetectedError, 1650017);
                _undefinedError = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, ResourceNames.CyclerManager_UndefinedError, 1650018);
            }
            /// <summary>Gets the CyclerManager_ChamberLidOpenDuringRunError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ChamberLidOpenDuringRunError {
                get {
                    return MessageKeys._chamberLidOpenDuringRunError;
                }
            }
            
            /// <summary>Gets the CyclerManager_ChamberTemperatureOver140Error message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ChamberTemperatureOver140Error {
                get {
                    return MessageKeys._chamberTemperatureOver140Error;
                }
            }
            
            /// <summary>Gets the CyclerManager_CommunicationError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_CommunicationError {
                get {
                    return MessageKeys._communicationError;
                }
            }
            
            /// <summary>Gets the CyclerManager_ConnectionPortNotAvailable message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ConnectionPortNotAvailable {
                get {
                    return MessageKeys._connectionPortNotAvailable;
                }
            }
            
            /// <summary>Gets the CyclerManager_DetectorMotorJamError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_DetectorMotorJamError {
                get {
                    return MessageKeys._detectorMotorJamError;
                }
            }
            
            /// <summary>Gets the CyclerManager_DoingTemperatureControlOufOfTimeSpanError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_DoingTemperatureControlOufOfTimeSpanError {
                get {
                    return MessageKeys._doingTemperatureControlOufOfTimeSpanError;
                }
            }
            
            /// <summary>Gets the CyclerManager_ErrorInRecovery message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ErrorInRecovery {
                get {
                    return MessageKeys._errorInRecovery;
                }
            }
            
            /// <summary>Gets the CyclerManager_ErrorRecovered message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ErrorRecovered {
                get {
                    return MessageKeys._errorRecovered;
                }
            }
            
            /// <summary>Gets the CyclerManager_ErrorSeverityAndDescriptionFormat message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ErrorSeverityAndDescriptionFormat {
                get {
                    return MessageKeys._errorSeverityAndDescriptionFormat;
                }
            }
            
            /// <summary>Gets the CyclerManager_ErrorUnrecoverableCyclerDisconnected message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ErrorUnrecoverableCyclerDisconnected {
                get {
                    return MessageKeys._errorUnrecoverableCyclerDisconnected;
                }
            }
            
            /// <summary>Gets the CyclerManager_ErrorUnrecoverableCyclerNotUsable message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ErrorUnrecoverableCyclerNotUsable {
                get {
                    return MessageKeys._errorUnrecoverableCyclerNotUsable;
                }
            }
            
            /// <summary>Gets the CyclerManager_ErrorUnrecoverableCyclerUsable message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ErrorUnrecoverableCyclerUsable {
                get {
                    return MessageKeys._errorUnrecoverableCyclerUsable;
                }
            }
            
            /// <summary>Gets the CyclerManager_FETTemperatureOver70Error message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_FETTemperatureOver70Error {
                get {
                    return MessageKeys._fetTemperatureOver70Error;
                }
            }
            
            /// <summary>Gets the CyclerManager_HeaterFanSpeedOutOfRange message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_HeaterFanSpeedOutOfRange {
                get {
                    return MessageKeys._heaterFanSpeedOutOfRange;
                }
            }
            
            /// <summary>Gets the CyclerManager_InitializationError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_InitializationError {
                get {
                    return MessageKeys._initializationError;
                }
            }
            
            /// <summary>Gets the CyclerManager_MachineUnpluggedDuringRunError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_MachineUnpluggedDuringRunError {
                get {
                    return MessageKeys._machineUnpluggedDuringRunError;
                }
            }
            
            /// <summary>Gets the CyclerManager_RotorStalledError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_RotorStalledError {
                get {
                    return MessageKeys._rotorStalledError;
                }
            }
            
            /// <summary>Gets the CyclerManager_SetRotorSpeedFailedError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_SetRotorSpeedFailedError {
                get {
                    return MessageKeys._setRotorSpeedFailedError;
                }
            }
            
            /// <summary>Gets the CyclerManager_SourceMotorJamError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_SourceMotorJamError {
                get {
                    return MessageKeys._sourceMotorJamError;
                }
            }
            
            /// <summary>Gets the CyclerManager_TemperatureOutOfTimeSpanError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_TemperatureOutOfTimeSpanError {
                get {
                    return MessageKeys._temperatureOutOfTimeSpanError;
                }
            }
            
            /// <summary>Gets the CyclerManager_ThermistorOpenError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_ThermistorOpenError {
                get {
                    return MessageKeys._thermistorOpenError;
                }
            }
            
            /// <summary>Gets the CyclerManager_TooManyMachineErrors message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_TooManyMachineErrors {
                get {
                    return MessageKeys._tooManyMachineErrors;
                }
            }
            
            /// <summary>Gets the CyclerManager_UncompatibleDevicedetectedError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_UncompatibleDevicedetectedError {
                get {
                    return MessageKeys._uncompatibleDevicedetectedError;
                }
            }
            
            /// <summary>Gets the CyclerManager_UndefinedError message key.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_UndefinedError {
                get {
                    return MessageKeys._undefinedError;
                }
            }
        }
    }
}
