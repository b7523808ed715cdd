namespace Device.VALRIFEN.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RalsatraRexResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RalsatraRexResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Device.VALRIFEN.Resources.RalsatraRexResources", typeof(RalsatraRexResources).Assembly);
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
        ///   Looks up a localized string similar to CyclerConnected.
        /// </summary>
        internal static string DP_RGQDC_CyclerConnected {
            get {
                return ResourceManager.GetString("DP_RGQDC_CyclerConnected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DeviceInfo.
        /// </summary>
        internal static string DP_RGQDC_DeviceInfo {
            get {
                return ResourceManager.GetString("DP_RGQDC_DeviceInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SelectedPortName.
        /// </summary>
        internal static string DP_RGQDC_SelectedPortName {
            get {
                return ResourceManager.GetString("DP_RGQDC_SelectedPortName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The carrier {0} of the run profile needs a newer firmware than the instrument's {1}..
        /// </summary>
        internal static string ERR_RunProfileNotCompatibleWithInstrumentCarriers {
            get {
                return ResourceManager.GetString("ERR_RunProfileNotCompatibleWithInstrumentCarriers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The run profile uses channels that the instrument does not have..
        /// </summary>
        internal static string ERR_RunProfileNotCompatibleWithInstrumentChannels {
            get {
                return ResourceManager.GetString("ERR_RunProfileNotCompatibleWithInstrumentChannels", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The instrument firmware {0} is outside the supported range {1} to {2}..
        /// </summary>
        internal static string ERR_RunProfileNotCompatibleWithInstrumentFirmware {
            get {
                return ResourceManager.GetString("ERR_RunProfileNotCompatibleWithInstrumentFirmware", resourceCulture);
            }
        }
    }
}
