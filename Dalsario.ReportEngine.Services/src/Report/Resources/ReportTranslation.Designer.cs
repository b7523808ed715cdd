namespace Dalsario.Report.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   The texts of the report: formats used by the report engine and the texts (Label_*) of the
    ///   report definition, which the definition names and the engine translates.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ReportTranslation {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportTranslation() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsario.Report.Resources.ReportTranslation", typeof(ReportTranslation).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} ({1}).
        /// </summary>
        public static string ExperimentAuditTrailMessage_Format {
            get {
                return ResourceManager.GetString("ExperimentAuditTrailMessage_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} {1}.
        /// </summary>
        public static string ReportFile_Format {
            get {
                return ResourceManager.GetString("ReportFile_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File name:.
        /// </summary>
        public static string TranslationFileName {
            get {
                return ResourceManager.GetString("TranslationFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}: {1} °C for {2}.
        /// </summary>
        public static string TranslationHoldCyclePoint_Format {
            get {
                return ResourceManager.GetString("TranslationHoldCyclePoint_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to  ({0} cycles).
        /// </summary>
        public static string TranslationCyclingRepeat_Format {
            get {
                return ResourceManager.GetString("TranslationCyclingRepeat_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1} °C for {2}.
        /// </summary>
        public static string TranslationCyclingCyclePoint_Format {
            get {
                return ResourceManager.GetString("TranslationCyclingCyclePoint_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acquiring on.
        /// </summary>
        public static string TranslationCyclePoint_AcquisitionOn {
            get {
                return ResourceManager.GetString("TranslationCyclePoint_AcquisitionOn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Touchdown: {0} °C per cycle for {1} cycles.
        /// </summary>
        public static string TranslationCyclePoint_Touchdown {
            get {
                return ResourceManager.GetString("TranslationCyclePoint_Touchdown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Touchup: {0} °C per cycle for {1} cycles.
        /// </summary>
        public static string TranslationCyclePoint_Touchup {
            get {
                return ResourceManager.GetString("TranslationCyclePoint_Touchup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Long range: {0} s longer per cycle for {1} cycles.
        /// </summary>
        public static string TranslationCyclePoint_LongRange {
            get {
                return ResourceManager.GetString("TranslationCyclePoint_LongRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ramp from {0} °C to {1} °C in steps of {2} °C.
        /// </summary>
        public static string TranslationMeltRamp_Format {
            get {
                return ResourceManager.GetString("TranslationMeltRamp_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hold {0} s on each step.
        /// </summary>
        public static string TranslationMeltHold_Format {
            get {
                return ResourceManager.GetString("TranslationMeltHold_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Printed by.
        /// </summary>
        public static string TranslationPrintedBy {
            get {
                return ResourceManager.GetString("TranslationPrintedBy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to on.
        /// </summary>
        public static string TranslationOn {
            get {
                return ResourceManager.GetString("TranslationOn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} {1} {2} {3}.
        /// </summary>
        public static string CreatedBy_On_DateTime_Format {
            get {
                return ResourceManager.GetString("CreatedBy_On_DateTime_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to yyyy-MM-dd.
        /// </summary>
        public static string Date_Format {
            get {
                return ResourceManager.GetString("Date_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HH:mm.
        /// </summary>
        public static string Time_Format {
            get {
                return ResourceManager.GetString("Time_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ss.
        /// </summary>
        public static string Secons_Format_no_colon {
            get {
                return ResourceManager.GetString("Secons_Format_no_colon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to UTC.
        /// </summary>
        public static string TranslationUTC {
            get {
                return ResourceManager.GetString("TranslationUTC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} {1}:{2} {3}.
        /// </summary>
        public static string CreatedOnDateTime_Format {
            get {
                return ResourceManager.GetString("CreatedOnDateTime_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Short report.
        /// </summary>
        public static string ReportTitle_Short {
            get {
                return ResourceManager.GetString("ReportTitle_Short", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Standard report.
        /// </summary>
        public static string ReportTitle_Standard {
            get {
                return ResourceManager.GetString("ReportTitle_Standard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Detailed report.
        /// </summary>
        public static string ReportTitle_Detailed {
            get {
                return ResourceManager.GetString("ReportTitle_Detailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string TranslationVersion {
            get {
                return ResourceManager.GetString("TranslationVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} {1} {2}.
        /// </summary>
        public static string ProductVersion_2_Strings_Format {
            get {
                return ResourceManager.GetString("ProductVersion_2_Strings_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} µl.
        /// </summary>
        public static string TranslationReactionVolumeValue {
            get {
                return ResourceManager.GetString("TranslationReactionVolumeValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} ({1}).
        /// </summary>
        public static string InstrumentIDUserFriendlyName_Format {
            get {
                return ResourceManager.GetString("InstrumentIDUserFriendlyName_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        public static string ReportStep_Label {
            get {
                return ResourceManager.GetString("ReportStep_Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create report.
        /// </summary>
        public static string CreateReport_Label {
            get {
                return ResourceManager.GetString("CreateReport_Label", resourceCulture);
            }
        }
    }
}
