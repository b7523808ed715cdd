namespace Ralsatra.ApplicationFramework.Foundation.Resources {
    
    
    /// <summary>
    ///   Strongly typed resource class for accessing the log messages of the foundation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class LogMessages {
    
        private static global::System.Resources.ResourceManager _resourceManager;
    
        private static object _internalSyncObject;
    
        private static global::System.Globalization.CultureInfo _resourceCulture;
    
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public LogMessages() {
        }
    
        /// <summary>
        ///   Returns the object used to synchronize the creation of the ResourceManager.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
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
                    lock (InternalSyncObject) {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralsatra.ApplicationFramework.Foundation.Resources.LogMessages", typeof(LogMessages).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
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

        /// <summary>
        ///   Looks up a localized string similar to The subscriber {0} subscribed again to the event {1}..
        /// </summary>
        public static string EventAggregatorEventBase_DuplicateSubscribe_LogMsg {
            get {
                return ResourceManager.GetString(ResourceNames.EventAggregatorEventBase_DuplicateSubscribe_LogMsg, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The event {0} is published..
        /// </summary>
        public static string EventAggregatorEventBase_Publish_LogMsg {
            get {
                return ResourceManager.GetString(ResourceNames.EventAggregatorEventBase_Publish_LogMsg, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The subscriber {0} subscribed to the event {1}..
        /// </summary>
        public static string EventAggregatorEventBase_Subscribe_LogMsg {
            get {
                return ResourceManager.GetString(ResourceNames.EventAggregatorEventBase_Subscribe_LogMsg, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The subscriber {0} unsubscribed from the event {1}..
        /// </summary>
        public static string EventAggregatorEventBase_Unsubscribe_LogMsg {
            get {
                return ResourceManager.GetString(ResourceNames.EventAggregatorEventBase_Unsubscribe_LogMsg, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string PresentationTraceListener_Format {
            get {
                return ResourceManager.GetString(ResourceNames.PresentationTraceListener_Format, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assembly: {0}.
        /// </summary>
        public static string RalsatraException_Header {
            get {
                return ResourceManager.GetString(ResourceNames.RalsatraException_Header, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The session changed to the state {0}..
        /// </summary>
        public static string SessionController_ChangedToStateLogMessage {
            get {
                return ResourceManager.GetString(ResourceNames.SessionController_ChangedToStateLogMessage, _resourceCulture);
            }
        }

        /// <summary>
        /// Generated class for listing auto generated resource names.
        /// </summary>
        public class ResourceNames {

            public const string EventAggregatorEventBase_DuplicateSubscribe_LogMsg = "EventAggregatorEventBase_DuplicateSubscribe_LogMsg";

            public const string EventAggregatorEventBase_Publish_LogMsg = "EventAggregatorEventBase_Publish_LogMsg";

            public const string EventAggregatorEventBase_Subscribe_LogMsg = "EventAggregatorEventBase_Subscribe_LogMsg";

            public const string EventAggregatorEventBase_Unsubscribe_LogMsg = "EventAggregatorEventBase_Unsubscribe_LogMsg";

            public const string PresentationTraceListener_Format = "PresentationTraceListener_Format";

            public const string RalsatraException_Header = "RalsatraException_Header";

            public const string SessionController_ChangedToStateLogMessage = "SessionController_ChangedToStateLogMessage";
        }
        
        /// <summary>
        /// Generated class for creating strongly typed auto generated message keys.
        /// </summary>
        public class MessageKeys {

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _eventAggregatorEventBase_DuplicateSubscribe_LogMsg;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _eventAggregatorEventBase_Publish_LogMsg;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _eventAggregatorEventBase_Subscribe_LogMsg;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _eventAggregatorEventBase_Unsubscribe_LogMsg;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _presentationTraceListener_Format;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _ralsatraException_Header;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _sessionController_ChangedToStateLogMessage;

            static MessageKeys() {
                _eventAggregatorEventBase_DuplicateSubscribe_LogMsg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EventAggregatorEventBase_DuplicateSubscribe_LogMsg, 1130000);
                _eventAggregatorEventBase_Publish_LogMsg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EventAggregatorEventBase_Publish_LogMsg, 1130001);
                _eventAggregatorEventBase_Subscribe_LogMsg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EventAggregatorEventBase_Subscribe_LogMsg, 1130002);
                _eventAggregatorEventBase_Unsubscribe_LogMsg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EventAggregatorEventBase_Unsubscribe_LogMsg, 1130003);
                _presentationTraceListener_Format = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.PresentationTraceListener_Format, 1130004);
                _ralsatraException_Header = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.RalsatraException_Header, 1130005);
                _sessionController_ChangedToStateLogMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.SessionController_ChangedToStateLogMessage, 1130006);
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EventAggregatorEventBase_DuplicateSubscribe_LogMsg {
                get {
                    return _eventAggregatorEventBase_DuplicateSubscribe_LogMsg;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EventAggregatorEventBase_Publish_LogMsg {
                get {
                    return _eventAggregatorEventBase_Publish_LogMsg;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EventAggregatorEventBase_Subscribe_LogMsg {
                get {
                    return _eventAggregatorEventBase_Subscribe_LogMsg;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EventAggregatorEventBase_Unsubscribe_LogMsg {
                get {
                    return _eventAggregatorEventBase_Unsubscribe_LogMsg;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey PresentationTraceListener_Format {
                get {
                    return _presentationTraceListener_Format;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraException_Header {
                get {
                    return _ralsatraException_Header;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SessionController_ChangedToStateLogMessage {
                get {
                    return _sessionController_ChangedToStateLogMessage;
                }
            }
        }
    }
}
