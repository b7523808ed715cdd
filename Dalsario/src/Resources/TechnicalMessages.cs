namespace Dalsario.Resources {
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.CodeDom.Compiler;
    using Ralsatra.ApplicationFramework.Internationalization;
    using System.Resources;
    using System.ComponentModel;
    using System.Globalization;
    using System.Threading;
    
    
    /// <summary>
    ///   Resource strings for the "TechnicalMessages" resource file.
    /// </summary>
    [GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class TechnicalMessages {
        
        private static ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static CultureInfo _resourceCulture;
        
        /// <summary>
        ///   Initializes a new instance of the TechnicalMessages class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public TechnicalMessages() {
        }
        
        /// <summary>
        ///   An object that can be used to syncronize access to the resource manager.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (ReferenceEquals(_internalSyncObject, null)) {
                    Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(_resourceManager, null)) {
                    Monitor.Enter(InternalSyncObject);
                    try {
                        if (ReferenceEquals(_resourceManager, null)) {
                            Interlocked.Exchange(
                                ref _resourceManager, 
                                new ResourceManager("Dalsario.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly));
                        }
                    }
                    finally {
                        Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: DalsaRio ends.
        /// </summary>
        public static string Closing_Dalsario {
            get {
                return ResourceManager.GetString("Closing_Dalsario", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Request {0}({1}).
        /// </summary>
        public static string ServiceCallLogging_LogMessage {
            get {
                return ResourceManager.GetString("ServiceCallLogging_LogMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: {0}: {1}.
        /// </summary>
        public static string ServiceCallLogging_Parameters {
            get {
                return ResourceManager.GetString("ServiceCallLogging_Parameters", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: DalsaRio starts..
        /// </summary>
        public static string Starting_Dalsario {
            get {
                return ResourceManager.GetString("Starting_Dalsario", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Contains string resource names.
        /// </summary>
        public class ResourceNames {
            
            public const string Closing_Dalsario = "Closing_Dalsario";
            
            public const string ServiceCallLogging_LogMessage = "ServiceCallLogging_LogMessage";
            
            public const string ServiceCallLogging_Parameters = "ServiceCallLogging_Parameters";
            
            public const string Starting_Dalsario = "Starting_Dalsario";
        }
        
        /// <summary>
        ///   MesageKeys for internationalized messages
        /// </summary>
        public class MessageKeys {
            
            private static MessageKey _closingDalsario;
            
            private static MessageKey _serviceCallLoggingLogMessage;
            
            private static MessageKey _serviceCallLoggingParameters;
            
            private static MessageKey _startingDalsario;
            
            public static MessageKey Closing_Dalsario {
                get {
                    return _closingDalsario;
                }
            }
            
            public static MessageKey ServiceCallLogging_LogMessage {
                get {
                    return _serviceCallLoggingLogMessage;
                }
            }
            
            public static MessageKey ServiceCallLogging_Parameters {
                get {
                    return _serviceCallLoggingParameters;
                }
            }
            
            public static MessageKey Starting_Dalsario {
                get {
                    return _startingDalsario;
                }
            }
            
            static MessageKeys() {
                _closingDalsario = new MessageKey(TechnicalMessages.ResourceManager, "Closing_Dalsario", 1280006);
                _serviceCallLoggingLogMessage = new MessageKey(TechnicalMessages.ResourceManager, "ServiceCallLogging_LogMessage", 1280004);
                _serviceCallLoggingParameters = new MessageKey(TechnicalMessages.ResourceManager, "ServiceCallLogging_Parameters", 1280005);
                _startingDalsario = new MessageKey(TechnicalMessages.ResourceManager, "Starting_Dalsario", 1280007);
            }
        }
    }
}
