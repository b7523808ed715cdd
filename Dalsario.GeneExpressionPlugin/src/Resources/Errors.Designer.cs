namespace Dalsario.GeneExpressionPlugin.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    public class Errors {
        
        private static global::System.Resources.ResourceManager resourceManager;
        
        private static object _internalSyncObject;

        private static global::System.Globalization.CultureInfo resourceCulture;

        public Errors() {
        }
        
        public static object InternalSyncObject
        {
            get 
            {
                if (object.ReferenceEquals(_internalSyncObject, null))
                {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceManager, null)) {
                    lock (InternalSyncObject)
                    {
                        if (object.ReferenceEquals(resourceManager, null))
                        {
                            System.Threading.Interlocked.Exchange(ref resourceManager, new global::System.Resources.ResourceManager("Dalsario.GeneExpressionPlugin.Resources.Errors", typeof(Errors).Assembly));
                        }
                    }
                }
                return resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        public static string Analysis_NoCalibrator {
            get {
                return ResourceManager.GetString("Analysis_NoCalibrator", resourceCulture);
            }
        }
        
        public static string AnalysisParameters_EmptyValue {
            get {
                return ResourceManager.GetString("AnalysisParameters_EmptyValue", resourceCulture);
            }
        }
        
        public static string AnalysisParameters_IncompatibleValue {
            get {
                return ResourceManager.GetString("AnalysisParameters_IncompatibleValue", resourceCulture);
            }
        }
        
        public static string AnalysisParameters_InvalidCropCycles {
            get {
                return ResourceManager.GetString("AnalysisParameters_InvalidCropCycles", resourceCulture);
            }
        }
        
        public static string AnalysisParameters_InvalidFluorescenceChange {
            get {
                return ResourceManager.GetString("AnalysisParameters_InvalidFluorescenceChange", resourceCulture);
            }
        }
        
        public static string AnalysisParameters_InvalidReactionEfficiency {
            get {
                return ResourceManager.GetString("AnalysisParameters_InvalidReactionEfficiency", resourceCulture);
            }
        }
        
        public static string AnalysisParameters_NegativeValue {
            get {
                return ResourceManager.GetString("AnalysisParameters_NegativeValue", resourceCulture);
            }
        }
        
        public static string AnalysisParameters_ValueOutsideCycles {
            get {
                return ResourceManager.GetString("AnalysisParameters_ValueOutsideCycles", resourceCulture);
            }
        }
        
        public static string CustomEfficiency_InvalidDlg {
            get {
                return ResourceManager.GetString("CustomEfficiency_InvalidDlg", resourceCulture);
            }
        }
        
        public static string CustomEfficiency_InvalidEfficiency {
            get {
                return ResourceManager.GetString("CustomEfficiency_InvalidEfficiency", resourceCulture);
            }
        }
        
        public static string GeneExpressionExpander_Checkboxes_noRefGeneSelected {
            get {
                return ResourceManager.GetString("GeneExpressionExpander_Checkboxes_noRefGeneSelected", resourceCulture);
            }
        }
        
        public static string GeneExpressionExpander_NoEfficiencyValueDefined {
            get {
                return ResourceManager.GetString("GeneExpressionExpander_NoEfficiencyValueDefined", resourceCulture);
            }
        }
        
        public static string ReferenceGenePlot_NoCurvesAvailable {
            get {
                return ResourceManager.GetString("ReferenceGenePlot_NoCurvesAvailable", resourceCulture);
            }
        }
        
        public class MessageKeys {
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyAnalysis_NoCalibrator;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyAnalysisParameters_EmptyValue;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyAnalysisParameters_IncompatibleValue;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyAnalysisParameters_InvalidCropCycles;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyAnalysisParameters_InvalidFluorescenceChange;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyAnalysisParameters_InvalidReactionEfficiency;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyAnalysisParameters_NegativeValue;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyAnalysisParameters_ValueOutsideCycles;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyCustomEfficiency_InvalidDlg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyCustomEfficiency_InvalidEfficiency;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyGeneExpressionExpander_Checkboxes_noRefGeneSelected;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyGeneExpressionExpander_NoEfficiencyValueDefined;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey msgKeyReferenceGenePlot_NoCurvesAvailable;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NoCalibrator {
                get {
                    return msgKeyAnalysis_NoCalibrator;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameters_EmptyValue {
                get {
                    return msgKeyAnalysisParameters_EmptyValue;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameters_IncompatibleValue {
                get {
                    return msgKeyAnalysisParameters_IncompatibleValue;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameters_InvalidCropCycles {
                get {
                    return msgKeyAnalysisParameters_InvalidCropCycles;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameters_InvalidFluorescenceChange {
                get {
                    return msgKeyAnalysisParameters_InvalidFluorescenceChange;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameters_InvalidReactionEfficiency {
                get {
                    return msgKeyAnalysisParameters_InvalidReactionEfficiency;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameters_NegativeValue {
                get {
                    return msgKeyAnalysisParameters_NegativeValue;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameters_ValueOutsideCycles {
                get {
                    return msgKeyAnalysisParameters_ValueOutsideCycles;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiency_InvalidDlg {
                get {
                    return msgKeyCustomEfficiency_InvalidDlg;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiency_InvalidEfficiency {
                get {
                    return msgKeyCustomEfficiency_InvalidEfficiency;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionExpander_Checkboxes_noRefGeneSelected {
                get {
                    return msgKeyGeneExpressionExpander_Checkboxes_noRefGeneSelected;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionExpander_NoEfficiencyValueDefined {
                get {
                    return msgKeyGeneExpressionExpander_NoEfficiencyValueDefined;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ReferenceGenePlot_NoCurvesAvailable {
                get {
                    return msgKeyReferenceGenePlot_NoCurvesAvailable;
                }
            }
            
            public MessageKeys() {
            }
            
            static MessageKeys() {
                msgKeyAnalysis_NoCalibrator = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "Analysis_NoCalibrator", 20067013);
                msgKeyAnalysisParameters_EmptyValue = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AnalysisParameters_EmptyValue", 20067000);
                msgKeyAnalysisParameters_IncompatibleValue = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AnalysisParameters_IncompatibleValue", 20067001);
                msgKeyAnalysisParameters_InvalidCropCycles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AnalysisParameters_InvalidCropCycles", 20067002);
                msgKeyAnalysisParameters_InvalidFluorescenceChange = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AnalysisParameters_InvalidFluorescenceChange", 20067003);
                msgKeyAnalysisParameters_InvalidReactionEfficiency = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AnalysisParameters_InvalidReactionEfficiency", 20067004);
                msgKeyAnalysisParameters_NegativeValue = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AnalysisParameters_NegativeValue", 20067005);
                msgKeyAnalysisParameters_ValueOutsideCycles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "AnalysisParameters_ValueOutsideCycles", 20067006);
                msgKeyCustomEfficiency_InvalidDlg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "CustomEfficiency_InvalidDlg", 20067010);
                msgKeyCustomEfficiency_InvalidEfficiency = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "CustomEfficiency_InvalidEfficiency", 20067008);
                msgKeyGeneExpressionExpander_Checkboxes_noRefGeneSelected = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "GeneExpressionExpander_Checkboxes_noRefGeneSelected", 20067012);
                msgKeyGeneExpressionExpander_NoEfficiencyValueDefined = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "GeneExpressionExpander_NoEfficiencyValueDefined", 20067009);
                msgKeyReferenceGenePlot_NoCurvesAvailable = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, "ReferenceGenePlot_NoCurvesAvailable", 20067007);
            }
        }
        
        public class ResourceNames {
            
            public const string Analysis_NoCalibrator = "Analysis_NoCalibrator";
            
            public const string AnalysisParameters_EmptyValue = "AnalysisParameters_EmptyValue";
            
            public const string AnalysisParameters_IncompatibleValue = "AnalysisParameters_IncompatibleValue";
            
            public const string AnalysisParameters_InvalidCropCycles = "AnalysisParameters_InvalidCropCycles";
            
            public const string AnalysisParameters_InvalidFluorescenceChange = "AnalysisParameters_InvalidFluorescenceChange";
            
            public const string AnalysisParameters_InvalidReactionEfficiency = "AnalysisParameters_InvalidReactionEfficiency";
            
            public const string AnalysisParameters_NegativeValue = "AnalysisParameters_NegativeValue";
            
            public const string AnalysisParameters_ValueOutsideCycles = "AnalysisParameters_ValueOutsideCycles";
            
            public const string CustomEfficiency_InvalidDlg = "CustomEfficiency_InvalidDlg";
            
            public const string CustomEfficiency_InvalidEfficiency = "CustomEfficiency_InvalidEfficiency";
            
            public const string GeneExpressionExpander_Checkboxes_noRefGeneSelected = "GeneExpressionExpander_Checkboxes_noRefGeneSelected";
            
            public const string GeneExpressionExpander_NoEfficiencyValueDefined = "GeneExpressionExpander_NoEfficiencyValueDefined";
            
            public const string ReferenceGenePlot_NoCurvesAvailable = "ReferenceGenePlot_NoCurvesAvailable";
            public ResourceNames()
            {
            }
        }
    }
}
