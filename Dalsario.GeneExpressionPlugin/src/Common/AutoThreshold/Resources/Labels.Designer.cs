namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources {
    using System;
    using System.Threading;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Labels {
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        
        /// <summary>
        ///   Ruft das als global verlinktes Ressourcenverwaltungsobjekt der Klasse ab, die von dieser Klasse verwendet wird.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (global::System.Object.ReferenceEquals(_internalSyncObject, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Ruft die von dieser Klasse verwendete zwischengespeicherte ResourceManager-Instanz ab.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Threading.Interlocked.Exchange(
                                    ref _resourceManager, new global::System.Resources.ResourceManager("Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Labels", typeof(Labels).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Exclude fluorescence below Ähnelt.
        /// </summary>
        public static string AnalysisParameter_AutoThresholdExpander_ExcludeFluorescenceBelow {
            get {
                return ResourceManager.GetString("AnalysisParameter_AutoThresholdExpander_ExcludeFluorescenceBelow", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan interval size Ähnelt.
        /// </summary>
        public static string AnalysisParameter_AutoThresholdExpander_Granularity {
            get {
                return ResourceManager.GetString("AnalysisParameter_AutoThresholdExpander_Granularity", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatic fluorescence threshold Ähnelt.
        /// </summary>
        public static string AnalysisParameter_AutoThresholdExpander_Header {
            get {
                return ResourceManager.GetString("AnalysisParameter_AutoThresholdExpander_Header", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die % Ähnelt.
        /// </summary>
        public static string AnalysisParameter_AutoThresholdExpander_PercentageUnit {
            get {
                return ResourceManager.GetString("AnalysisParameter_AutoThresholdExpander_PercentageUnit", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop R² threshold Ähnelt.
        /// </summary>
        public static string AnalysisParameter_AutoThresholdExpander_RSquareLimit {
            get {
                return ResourceManager.GetString("AnalysisParameter_AutoThresholdExpander_RSquareLimit", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Starting point Ähnelt.
        /// </summary>
        public static string AnalysisParameter_AutoThresholdExpander_StartingPoint {
            get {
                return ResourceManager.GetString("AnalysisParameter_AutoThresholdExpander_StartingPoint", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The rounding option failed to calculate an automatic threshold.. Ähnelt.
        /// </summary>
        public static string AutoThreshold_NotEnoughTubes {
            get {
                return ResourceManager.GetString("AutoThreshold_NotEnoughTubes", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Definiert symbolische Namen für Folgendes: Ressourcen, die von den alternativen CodeAccessAPI-Überladungen verwendet werden können.
        /// </summary>
        public class ResourceNames {
            
            /// <summary>
            /// Supports the AnalysisParameter_AutoThresholdExpander_ExcludeFluorescenceBelow.
            /// </summary>
            public const string AnalysisParameter_AutoThresholdExpander_ExcludeFluorescenceBelow = "AnalysisParameter_AutoThresholdExpander_ExcludeFluorescenceBelow";
            
            /// <summary>
            /// Supports the AnalysisParameter_AutoThresholdExpander_Granularity.
            /// </summary>
            public const string AnalysisParameter_AutoThresholdExpander_Granularity = "AnalysisParameter_AutoThresholdExpander_Granularity";
            
            /// <summary>
            /// Supports the AnalysisParameter_AutoThresholdExpander_Header.
            /// </summary>
            public const string AnalysisParameter_AutoThresholdExpander_Header = "AnalysisParameter_AutoThresholdExpander_Header";
            
            /// <summary>
            /// Supports the AnalysisParameter_AutoThresholdExpander_PercentageUnit.
            /// </summary>
            public const string AnalysisParameter_AutoThresholdExpander_PercentageUnit = "AnalysisParameter_AutoThresholdExpander_PercentageUnit";
            
            /// <summary>
            /// Supports the AnalysisParameter_AutoThresholdExpander_RSquareLimit.
            /// </summary>
            public const string AnalysisParameter_AutoThresholdExpander_RSquareLimit = "AnalysisParameter_AutoThresholdExpander_RSquareLimit";
            
            /// <summary>
            /// Supports the AnalysisParameter_AutoThresholdExpander_StartingPoint.
            /// </summary>
            public const string AnalysisParameter_AutoThresholdExpander_StartingPoint = "AnalysisParameter_AutoThresholdExpander_StartingPoint";
            
            /// <summary>
            /// Supports the AutoThreshold_NotEnoughTubes.
            /// </summary>
            public const string AutoThreshold_NotEnoughTubes = "AutoThreshold_NotEnoughTubes";
        }
        
        public class MessageKeys {
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey excludeFluorescenceBelowKey;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey granularityKey;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey headerKey;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey percentageUnitKey;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey rSquareLimitKey;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey startingPointKey;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey autoThresholdNotEnoughTubesKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameter_AutoThresholdExpander_ExcludeFluorescenceBelow {
                get { return excludeFluorescenceBelowKey; }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameter_AutoThresholdExpander_Granularity {
                get { return granularityKey; }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameter_AutoThresholdExpander_Header {
                get { return headerKey; }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameter_AutoThresholdExpander_PercentageUnit {
                get { return percentageUnitKey; }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameter_AutoThresholdExpander_RSquareLimit {
                get { return rSquareLimitKey; }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisParameter_AutoThresholdExpander_StartingPoint {
                get { return startingPointKey; }
            }
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoThreshold_NotEnoughTubes {
                get { return autoThresholdNotEnoughTubesKey; }
            }

            static MessageKeys()
            {
                excludeFluorescenceBelowKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Labels.ResourceManager, "AnalysisParameter_AutoThresholdExpander_ExcludeFluorescenceBelow", 20175000);
                granularityKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Labels.ResourceManager, "AnalysisParameter_AutoThresholdExpander_Granularity", 20175001);
                headerKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Labels.ResourceManager, "AnalysisParameter_AutoThresholdExpander_Header", 20175002);
                percentageUnitKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Labels.ResourceManager, "AnalysisParameter_AutoThresholdExpander_PercentageUnit", 20175003);
                rSquareLimitKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Labels.ResourceManager, "AnalysisParameter_AutoThresholdExpander_RSquareLimit", 20175004);
                startingPointKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Labels.ResourceManager, "AnalysisParameter_AutoThresholdExpander_StartingPoint", 20175005);
                autoThresholdNotEnoughTubesKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Labels.ResourceManager, "AutoThreshold_NotEnoughTubes", 20175006);
            }
        }
    }
}
