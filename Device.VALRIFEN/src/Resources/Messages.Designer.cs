namespace Device.VALRIFEN.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Device.VALRIFEN.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AcquisitionStep: .
        /// </summary>
        internal static string AcquisitionStep {
            get {
                return ResourceManager.GetString("AcquisitionStep", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Debug.
        /// </summary>
        internal static string DeviceLogger_Debug {
            get {
                return ResourceManager.GetString("DeviceLogger_Debug", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Info.
        /// </summary>
        internal static string DeviceLogger_Info {
            get {
                return ResourceManager.GetString("DeviceLogger_Info", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Starting the acquisition step..
        /// </summary>
        internal static string LogMessage_AcquisitionStep_Start {
            get {
                return ResourceManager.GetString("LogMessage_AcquisitionStep_Start", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cycling autogain: no autogain status was determined..
        /// </summary>
        internal static string LogMessage_CyclingAutogainStep_PerformAutoGain {
            get {
                return ResourceManager.GetString("LogMessage_CyclingAutogainStep_PerformAutoGain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cycling autogain: the gain is not found yet; acquiring again..
        /// </summary>
        internal static string LogMessage_CyclingAutogainStep_PerformAutoGain_GainNotFound {
            get {
                return ResourceManager.GetString("LogMessage_CyclingAutogainStep_PerformAutoGain_GainNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Melt autogain: no autogain status was determined..
        /// </summary>
        internal static string LogMessage_MeltAutogainStep_PerformAutoGain {
            get {
                return ResourceManager.GetString("LogMessage_MeltAutogainStep_PerformAutoGain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Melt autogain: the gain is not found yet; acquiring again..
        /// </summary>
        internal static string LogMessage_MeltAutogainStep_PerformAutoGain_GainNotFound {
            get {
                return ResourceManager.GetString("LogMessage_MeltAutogainStep_PerformAutoGain_GainNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Run started with {0} steps..
        /// </summary>
        internal static string LogMessage_CyclingEngine_RunStarted {
            get {
                return ResourceManager.GetString("LogMessage_CyclingEngine_RunStarted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Run finished: {0}..
        /// </summary>
        internal static string LogMessage_CyclingEngine_RunFinished {
            get {
                return ResourceManager.GetString("LogMessage_CyclingEngine_RunFinished", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connected to the cycler {0} on port {1}, firmware {2}..
        /// </summary>
        internal static string LogMessage_Connection_Opened {
            get {
                return ResourceManager.GetString("LogMessage_Connection_Opened", resourceCulture);
            }
        }
    }
}
