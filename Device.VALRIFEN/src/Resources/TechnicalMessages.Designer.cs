namespace Device.VALRIFEN.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TechnicalMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TechnicalMessages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Device.VALRIFEN.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly);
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
        ///   Looks up a localized string similar to No handler is attached to the autogain changed event of the cycling autogain step..
        /// </summary>
        internal static string Exception_CyclingAutogainStep_NoEventHandler {
            get {
                return ResourceManager.GetString("Exception_CyclingAutogainStep_NoEventHandler", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The position of the emitter is not known..
        /// </summary>
        internal static string Exception_KeyOfEmitterNotKnown {
            get {
                return ResourceManager.GetString("Exception_KeyOfEmitterNotKnown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No handler is attached to the autogain changed event of the melt autogain step..
        /// </summary>
        internal static string Exception_MeltAutogainStep_NoEventHandler {
            get {
                return ResourceManager.GetString("Exception_MeltAutogainStep_NoEventHandler", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The run phase is not supported..
        /// </summary>
        internal static string Exception_RunPhaseUnsupported {
            get {
                return ResourceManager.GetString("Exception_RunPhaseUnsupported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The value should not be null..
        /// </summary>
        internal static string Exception_ValueShouldNotBeNull {
            get {
                return ResourceManager.GetString("Exception_ValueShouldNotBeNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The command {0} failed: {1}..
        /// </summary>
        internal static string Exception_CommandFailed_Format {
            get {
                return ResourceManager.GetString("Exception_CommandFailed_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The chamber did not reach {0} °C within {1} s..
        /// </summary>
        internal static string Exception_TemperatureNotReached_Format {
            get {
                return ResourceManager.GetString("Exception_TemperatureNotReached_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A run is already going on..
        /// </summary>
        internal static string Exception_RunAlreadyOngoing {
            get {
                return ResourceManager.GetString("Exception_RunAlreadyOngoing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The cycling engine has no open cycler connection..
        /// </summary>
        internal static string Exception_EngineNotInitialized {
            get {
                return ResourceManager.GetString("Exception_EngineNotInitialized", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No rotor type is configured for the carrier {0} with {1} wells..
        /// </summary>
        internal static string Exception_RotorTypeUnknown_Format {
            get {
                return ResourceManager.GetString("Exception_RotorTypeUnknown_Format", resourceCulture);
            }
        }
    }
}
