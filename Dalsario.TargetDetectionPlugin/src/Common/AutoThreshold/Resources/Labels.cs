/*
 * Exposes two localized auto-threshold label strings through a lazily created, shared
 * ResourceManager, along with their resource names as constants and as MessageKey objects. Every
 * string getter and both MessageKeys read the ResourceManager property, which builds the manager
 * on first use while holding a lock on InternalSyncObject. The static Culture value is passed to
 * every lookup and stays null until something sets it.
 */
namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources {
    using Ralsatra.ApplicationFramework.Internationalization;
    
    
    /// <summary>
    ///   Provides access to a strongly-typed set of localizable resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Labels {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        /// <summary>
        /// Null until Culture is set, and passed unchanged to every GetString call.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        public Labels() {
        }
        
        /// <summary>
        ///   Returns the object used to synchronize the creation of the ResourceManager instance.
        /// </summary>
        public static object InternalSyncObject {
            get {
                // CompareExchange stores the new object only if the field is still null, so when
                // two threads race, one object wins and both return that same instance.
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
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
                // The outer check skips the lock once the manager exists. The inner check stops a
                // thread that waited on the lock from building a second manager after another
                // thread already stored one.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    System.Threading.Monitor.Enter(Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources.Labels.InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            // The base name must match the name of the embedded resource in this
                            // assembly, or lookups will find no resource set.
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources.Labels", typeof(Labels).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                    finally { System.Threading.Monitor.Exit(Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources.Labels.InternalSyncObject); }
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
            // Because this is static, setting it changes the culture for all lookups through this
            // class on every thread. While it is null, ResourceManager falls back to the calling
            // thread's CurrentUICulture.
            set {
                _resourceCulture = value;
            }
        }

        /// <summary>
        /// Each getter looks the value up again on every call, so a change to Culture takes effect
        /// on the next read.
        /// </summary>
        public static string AutoThreshold_NotEnoughTubes {
            get {
                return ResourceManager.GetString("AutoThreshold_NotEnoughTubes", _resourceCulture);
            }
        }
        
        public static string AutoThreshold_RunWasNotFinished {
            get {
                return ResourceManager.GetString("AutoThreshold_RunWasNotFinished", _resourceCulture);
            }
        }

        /// <summary>
        /// These constants repeat the literal names used by the getters and by MessageKeys, and all
        /// three must stay identical for a name to resolve.
        /// </summary>
        public class ResourceNames 
        {
            public const string AutoThreshold_NotEnoughTubes = "AutoThreshold_NotEnoughTubes";
            
            public const string AutoThreshold_RunWasNotFinished = "AutoThreshold_RunWasNotFinished";
        }

        public class MessageKeys
        {
            private static MessageKey _AutoThreshold_NotEnoughTubes;
            
            private static MessageKey _AutoThreshold_RunWasNotFinished;
            
            public static MessageKey AutoThreshold_NotEnoughTubes
            {
                get
                {
                    return MessageKeys._AutoThreshold_NotEnoughTubes;
                }
            }
            
            public static MessageKey AutoThreshold_RunWasNotFinished
            {
                get
                {
                    return MessageKeys._AutoThreshold_RunWasNotFinished;
                }
            }
            
            /// <summary>
            /// Runs on first use of MessageKeys, which also forces the ResourceManager to be
            /// created. Each key pairs that manager with the resource name and a numeric
            /// identifier.
            /// </summary>
            static MessageKeys()
            {
                MessageKeys._AutoThreshold_NotEnoughTubes = new MessageKey(Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources.Labels.ResourceManager, "AutoThreshold_NotEnoughTubes", 20175000);
                MessageKeys._AutoThreshold_RunWasNotFinished = new MessageKey(Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources.Labels.ResourceManager, "AutoThreshold_RunWasNotFinished", 20175001);
            }
        }
    }
}
