/*
 * Exposes the localized strings of the device assembly's Messages resource through static
 * properties, each of which fetches a named string from one lazily created ResourceManager using
 * the culture held in Culture. The ResourceManager is built on first use under a lock on
 * InternalSyncObject, so every string property and the nested MessageKeys class share one
 * instance. ResourceNames lists the names as constants. MessageKeys wraps each name, the shared
 * ResourceManager and an integer into a MessageKey object, built once in its static constructor.
 * Setting Culture changes every later string lookup on all threads, since the field is static.
 */
namespace Dalsario.Device.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class Messages {

        /// <summary>
        /// Shared ResourceManager, null until the first read of the ResourceManager property, and
        /// written only inside the lock taken in that getter.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// Lock object guarding the creation of _resourceManager; it is filled lazily and read only
        /// through InternalSyncObject.
        /// </summary>
        private static object _internalSyncObject;
        
        /// <summary>
        /// Culture passed to every GetString call; while it is null, the ResourceManager falls back
        /// to the calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        /// <summary>
        /// Instances carry no state, since every other member of the class is static, so
        /// constructing one has no effect on lookups.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Messages() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Fast path: once the manager exists, reads return it without taking the lock.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(Dalsario.Device.Resources.Messages.InternalSyncObject);
                    try {
                        // Checked again under the lock because another thread may have created the
                        // manager between the first check and acquiring the lock; without this
                        // check two managers could be built and earlier readers could keep a
                        // discarded instance.
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            // The manager reads the resource set named
                            // Dalsario.Device.Resources.Messages from this class's assembly;
                            // Interlocked.Exchange publishes the reference with a full memory
                            // fence, so threads on the unlocked fast path see a fully constructed
                            // object.
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Dalsario.Device.Resources.Messages", typeof(Messages).Assembly));
                        }
                    }
                    finally {
                        // Released in finally so that an exception from the ResourceManager
                        // constructor does not leave the lock held and block every later reader.
                        global::System.Threading.Monitor.Exit(Dalsario.Device.Resources.Messages.InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        /// Gets an internal sync object.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
        public static object InternalSyncObject { get {
                // Unlocked check; threads racing through it may each allocate an object on the
                // next line.
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    // CompareExchange stores the new object only if the field is still null, so
                    // the first thread wins and the other allocations are dropped; every caller
                    // then returns the same lock object.
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            } }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            // The field is static, so the value applies to lookups on all threads, not only the
            // one that set it; assigning null restores per-thread CurrentUICulture lookups.
            set {
                _resourceCulture = value;
            }
        }
        
        public static string CyclerConnected {
            get {
                // GetString returns null when no resource with this name is found for the culture
                // or its fallbacks. The first read of any string property also creates the shared
                // ResourceManager.
                return ResourceManager.GetString("CyclerConnected", _resourceCulture);
            }
        }
        
        public static string CyclerDisconnected {
            get {
                return ResourceManager.GetString("CyclerDisconnected", _resourceCulture);
            }
        }
        
        public static string CyclerManager_SettingsStatusTo {
            get {
                return ResourceManager.GetString("CyclerManager_SettingsStatusTo", _resourceCulture);
            }
        }
        
        public static string CyclerManager_StateMachine_Error {
            get {
                // Looks up the hyphenated name, so the resource entry must be spelled with
                // hyphens; the property uses underscores because hyphens are not valid in C#
                // identifiers.
                return ResourceManager.GetString("CyclerManager-StateMachine-Error", _resourceCulture);
            }
        }
        
        public static string CyclerManager_StateMachine_None {
            get {
                return ResourceManager.GetString("CyclerManager-StateMachine-None", _resourceCulture);
            }
        }
        
        public static string CyclerManager_StateMachine_Offline {
            get {
                return ResourceManager.GetString("CyclerManager-StateMachine-Offline", _resourceCulture);
            }
        }
        
        public static string CyclerManager_StateMachine_Ready {
            get {
                return ResourceManager.GetString("CyclerManager-StateMachine-Ready", _resourceCulture);
            }
        }
        
        public static string CyclerManager_StateMachine_Running {
            get {
                return ResourceManager.GetString("CyclerManager-StateMachine-Running", _resourceCulture);
            }
        }
        
        public static string DeviceError {
            get {
                return ResourceManager.GetString("DeviceError", _resourceCulture);
            }
        }
        
        public static string DeviceLoggerAdapter_LogFormat {
            get {
                return ResourceManager.GetString("DeviceLoggerAdapter-LogFormat", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Defines the resource names used in the ResourceManger complied from this class.
        /// </summary>
        public class ResourceNames {
            /// <summary>
            /// Plain constants, usable wherever a compile-time string is required, such as
            /// attribute arguments or switch case labels.
            /// </summary>
            public const string CyclerConnected = "CyclerConnected";
            public const string CyclerDisconnected = "CyclerDisconnected";
            public const string CyclerManager_SettingsStatusTo = "CyclerManager_SettingsStatusTo";
            public const string CyclerManager_StateMachine_Error = "CyclerManager_StateMachine_Error";
            public const string CyclerManager_StateMachine_None = "CyclerManager_StateMachine_None";
            public const string CyclerManager_StateMachine_Offline = "CyclerManager_StateMachine_Offline";
            public const string CyclerManager_StateMachine_Ready = "CyclerManager_StateMachine_Ready";
            public const string CyclerManager_StateMachine_Running = "CyclerManager_StateMachine_Running";
            public const string DeviceError = "DeviceError";
            public const string DeviceLoggerAdapter_LogFormat = "DeviceLoggerAdapter_LogFormat";
        }
        
        /// <summary>
        ///   Defines internationalization MessageKeys corresponding to the
        ///   messages in 'Messages.resx'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
        public class MessageKeys {
            
            /// <summary>
            /// Each field holds one MessageKey, assigned once by the static constructor and only
            /// read afterwards by the matching property.
            /// </summary>
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _cyclerConnected;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _cyclerDisconnected;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _cyclerManagerSettingsStatusTo;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _cyclerManagerStateMachineError;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _cyclerManagerStateMachineNone;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _cyclerManagerStateMachineOffline;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _cyclerManagerStateMachineReady;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _cyclerManagerStateMachineRunning;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _deviceError;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _deviceLoggerAdapterLogFormat;

            /// <summary>
            /// Runs once, before the first access to any MessageKeys member. Its first argument
            /// reads Messages.ResourceManager, so touching any key also creates the shared manager
            /// if it does not yet exist. The name strings match those used by the Messages string
            /// properties, hyphens included.
            /// </summary>
            static MessageKeys() {
                // The third argument is a distinct integer for each key. The ten keys take 9000000
                // through 9000009, so a new key needs a value not already listed here.
                _cyclerConnected = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "CyclerConnected", 9000001);
                _cyclerDisconnected = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "CyclerDisconnected", 9000002);
                _cyclerManagerSettingsStatusTo = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "CyclerManager_SettingsStatusTo", 9000004);
                _cyclerManagerStateMachineError = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "CyclerManager-StateMachine-Error", 9000006);
                _cyclerManagerStateMachineNone = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "CyclerManager-StateMachine-None", 9000007);
                // Offline takes 9000005 although it is declared after Error (9000006) and None
                // (9000007), so the integers do not follow the order of the fields or properties.
                _cyclerManagerStateMachineOffline = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "CyclerManager-StateMachine-Offline", 9000005);
                _cyclerManagerStateMachineReady = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "CyclerManager-StateMachine-Ready", 9000008);
                _cyclerManagerStateMachineRunning = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "CyclerManager-StateMachine-Running", 9000009);
                _deviceError = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "DeviceError", 9000003);
                _deviceLoggerAdapterLogFormat = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Device.Resources.Messages.ResourceManager, "DeviceLoggerAdapter-LogFormat", 9000000);
            }
            
            /// <summary>
            /// Returns the cached instance, so every read yields the same MessageKey object rather
            /// than a new one.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerConnected {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._cyclerConnected;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerDisconnected {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._cyclerDisconnected;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_SettingsStatusTo {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._cyclerManagerSettingsStatusTo;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_StateMachine_Error {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._cyclerManagerStateMachineError;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_StateMachine_None {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._cyclerManagerStateMachineNone;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_StateMachine_Offline {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._cyclerManagerStateMachineOffline;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_StateMachine_Ready {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._cyclerManagerStateMachineReady;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_StateMachine_Running {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._cyclerManagerStateMachineRunning;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DeviceError {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._deviceError;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DeviceLoggerAdapter_LogFormat {
                get {
                    return global::Dalsario.Device.Resources.Messages.MessageKeys._deviceLoggerAdapterLogFormat;
                }
            }
        }
    }
}
