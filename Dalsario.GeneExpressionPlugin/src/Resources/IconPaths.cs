namespace Dalsario.GeneExpressionPlugin.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated with the strongly typed resource builder.
    // To add or remove a member, edit your .ResX file, then rerun the resource
    // builder to regenerate this class.
    //
    // To add a Neutral Culture resource, use the following syntax:
    //   [assembly: NeutralResourcesLanguageAttribute("en-US")]
    // in "AssemblyInfo.cs" and remember to set the "Build Action" of your
    // resource file to "Embedded Resource".
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(@"DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", @"2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class IconPaths {
        
        /// <summary>
        /// This field is written once, inside the lock in ResourceManager, and read without a lock
        /// afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        /// <summary>
        /// This culture is shared by all threads and every property of this class. When it is null,
        /// lookups fall back to the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute(@"Microsoft.Performance", @"CA1811:AvoidUncalledPrivateCode")]
        public IconPaths() {
        }
        
        /// <summary>
        /// This property is public, so any outside code that locks on it shares the lock with the
        /// ResourceManager initialisation below.
        /// </summary>
        public static object InternalSyncObject
        {
            get {
                // This null test only avoids allocating once the object is set. The
                // CompareExchange below is what guarantees a single winner.
                if (object.ReferenceEquals(_internalSyncObject, null))
                {
                    // When several threads arrive together, CompareExchange lets only the first
                    // new object be stored. The rest are discarded, so every caller locks on the
                    // same instance.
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
                if (object.ReferenceEquals(_resourceManager, null)) {
                    // The null check outside the lock keeps the common path lock-free once the
                    // manager exists. Only the first callers ever pay for the lock.
                    lock (InternalSyncObject)
                    {
                        // This is checked again inside the lock because another thread may have
                        // created the manager while this one waited. Without this second check,
                        // two managers could be built and one would replace the other.
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            // The base name must match the manifest name of the embedded IconPaths
                            // resource in this assembly. If the namespace or resource file is
                            // renamed without updating this string, the manager is still created,
                            // but every GetString call below fails at lookup time.
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(@"Dalsario.GeneExpressionPlugin.Resources.IconPaths", typeof(IconPaths).Assembly);
                            // Interlocked.Exchange publishes the fully built manager with a memory
                            // barrier. A thread reading the field outside the lock therefore sees
                            // either null or a complete instance.
                            System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                }
                // When this return is reached, the field has been set, either by this call or by
                // an earlier one, so the value is never null here.
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                // There is no locking here. A change affects every later lookup through the string
                // properties of this class, on every thread.
                _resourceCulture = value;
            }
        }


        /// <summary>
        ///   Looks up a localized string similar to curves_linear_disabled.
        /// </summary>
        public static string curves_linear_disabled {
            get {
                // Each property reads the resource again on every call, so a change to Culture
                // takes effect on the next read. GetString returns null when the key is missing
                // for the culture and its fallbacks.
                return ResourceManager.GetString("curves_linear_disabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to curves_linear_enabled.
        /// </summary>
        public static string curves_linear_enabled {
            get {
                return ResourceManager.GetString("curves_linear_enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to curves_log10disabled.
        /// </summary>
        public static string curves_log10disabled {
            get {
                return ResourceManager.GetString("curves_log10disabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to curves_log10enabled.
        /// </summary>
        public static string curves_log10enabled {
            get {
                return ResourceManager.GetString("curves_log10enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to curves_log2disabled.
        /// </summary>
        public static string curves_log2disabled {
            get {
                return ResourceManager.GetString("curves_log2disabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to curves_log2enabled.
        /// </summary>
        public static string curves_log2enabled {
            get {
                return ResourceManager.GetString("curves_log2enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to curves_logEdisabled.
        /// </summary>
        public static string curves_logEdisabled {
            get {
                return ResourceManager.GetString("curves_logEdisabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to curves_logEenabled.
        /// </summary>
        public static string curves_logEenabled {
            get {
                return ResourceManager.GetString("curves_logEenabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate13_Enabled.
        /// </summary>
        public static string Duplicate13_Enabled {
            // The key name is used exactly as it appears in the resource file. Renaming the
            // property alone does not change which entry is read.
            get {
                return ResourceManager.GetString("Duplicate13_Enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HelpButtonEnabled.
        /// </summary>
        public static string HelpButtonEnabled {
            get {
                return ResourceManager.GetString("HelpButtonEnabled", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RemoveButtonDisabled.
        /// </summary>
        public static string RemoveButtonDisabled {
            get {
                return ResourceManager.GetString("RemoveButtonDisabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveButtonEnabled.
        /// </summary>
        public static string RemoveButtonEnabled {
            get {
                return ResourceManager.GetString("RemoveButtonEnabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to screen_max_enabled.
        /// </summary>
        public static string screen_max_enabled {
            get {
                return ResourceManager.GetString("screen_max_enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to screen_min_enabled.
        /// </summary>
        public static string screen_min_enabled {
            get {
                return ResourceManager.GetString("screen_min_enabled", _resourceCulture);
            }
        }

        /// <summary>
        /// These constants repeat the key strings passed to GetString above and to MessageKey
        /// below. All three places must stay identical to the entry names in the resource file, or
        /// lookups by these names return nothing.
        /// </summary>
        public class ResourceNames
        {
            /// <summary>
            /// curves_linear_disabled
            /// </summary>
            public const string curves_linear_disabled = "curves_linear_disabled";

            /// <summary>
            /// curves_linear_enabled
            /// </summary>
            public const string curves_linear_enabled = "curves_linear_enabled";

            /// <summary>
            /// curves_log10disabled
            /// </summary>
            public const string curves_log10disabled = "curves_log10disabled";

            /// <summary>
            /// curves_log10enabled
            /// </summary>
            public const string curves_log10enabled = "curves_log10enabled";

            /// <summary>
            /// curves_log2disabled
            /// </summary>
            public const string curves_log2disabled = "curves_log2disabled";

            /// <summary>
            /// curves_log2enabled
            /// </summary>
            public const string curves_log2enabled = "curves_log2enabled";

            /// <summary>
            /// curves_logEdisabled
            /// </summary>
            public const string curves_logEdisabled = "curves_logEdisabled";

            /// <summary>
            /// curves_logEenabled
            /// </summary>
            public const string curves_logEenabled = "curves_logEenabled";

            /// <summary>
            /// Duplicate13_Enabled
            /// </summary>
            public const string Duplicate13_Enabled = "Duplicate13_Enabled";

            /// <summary>
            /// HelpButtonEnabled
            /// </summary>
            public const string HelpButtonEnabled = "HelpButtonEnabled";

            /// <summary>
            /// RemoveButtonDisabled
            /// </summary>
            public const string RemoveButtonDisabled = "RemoveButtonDisabled";

            /// <summary>
            /// RemoveButtonEnabled
            /// </summary>
            public const string RemoveButtonEnabled = "RemoveButtonEnabled";

            /// <summary>
            /// screen_max_enabled
            /// </summary>
            public const string screen_max_enabled = "screen_max_enabled";

            /// <summary>
            /// screen_min_enabled
            /// </summary>
            public const string screen_min_enabled = "screen_min_enabled";
        }

        /// <summary>
        /// Each message key pairs this class's ResourceManager with a resource name and a numeric
        /// id. The keys are created once, when MessageKeys is first used.
        /// </summary>
        public class MessageKeys
        {
            /// <summary>
            /// curves_linear_disabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_linear_disabled { get; private set; }

            /// <summary>
            /// curves_linear_enabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_linear_enabled { get; private set; }

            /// <summary>
            /// curves_log10disabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_log10disabled { get; private set; }

            /// <summary>
            /// curves_log10enabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_log10enabled { get; private set; }

            /// <summary>
            /// curves_log2disabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_log2disabled { get; private set; }

            /// <summary>
            /// curves_log2enabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_log2enabled { get; private set; }

            /// <summary>
            /// curves_logEdisabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_logEdisabled { get; private set; }

            /// <summary>
            /// curves_logEenabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_logEenabled { get; private set; }

            /// <summary>
            /// Duplicate13_Enabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Duplicate13_Enabled { get; private set; }

            /// <summary>
            /// HelpButtonEnabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey HelpButtonEnabled { get; private set; }

            /// <summary>
            /// RemoveButtonDisabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveButtonDisabled { get; private set; }

            /// <summary>
            /// RemoveButtonEnabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveButtonEnabled { get; private set; }

            /// <summary>
            /// screen_max_enabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey screen_max_enabled { get; private set; }

            /// <summary>
            /// screen_min_enabled
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey screen_min_enabled { get; private set; }

            /// <summary>
            /// The static constructor runs once, on first access to any member of MessageKeys.
            /// Reading IconPaths.ResourceManager here forces that manager to be created, if it does
            /// not already exist.
            /// </summary>
            static MessageKeys()
            {
                // Each key is passed a distinct number. The numbers here are not assigned in
                // declaration order; for example, screen_max_enabled and screen_min_enabled come
                // after HelpButtonEnabled in the ids. A new key therefore needs a number not
                // already used in this list, rather than one simply following the previous line.
                curves_linear_disabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "curves_linear_disabled", 20068006);
                curves_linear_enabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "curves_linear_enabled", 20068007);
                curves_log10disabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "curves_log10disabled", 20068020);
                curves_log10enabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "curves_log10enabled", 20068021);
                curves_log2disabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "curves_log2disabled", 20068022);
                curves_log2enabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "curves_log2enabled", 20068023);
                curves_logEdisabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "curves_logEdisabled", 20068024);
                curves_logEenabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "curves_logEenabled", 20068025);
                // The resource name passed here must equal the matching ResourceNames constant and
                // the string used by the Duplicate13_Enabled property.
                Duplicate13_Enabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Duplicate13_Enabled", 20068026);
                HelpButtonEnabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "HelpButtonEnabled", 20068029);
                RemoveButtonDisabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "RemoveButtonDisabled", 20068030);
                RemoveButtonEnabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "RemoveButtonEnabled", 20068031);
                // The ids 20068027 and 20068028 sit between those of Duplicate13_Enabled and
                // HelpButtonEnabled, although these lines are listed last.
                screen_max_enabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "screen_max_enabled", 20068027);
                screen_min_enabled = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "screen_min_enabled", 20068028);
            }
        }
    }
}
