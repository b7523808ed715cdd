namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources {
    using System;
    using System.Threading;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Errors {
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
                                    ref _resourceManager, new global::System.Resources.ResourceManager("Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Errors", typeof(Errors).Assembly));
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
        ///   Sucht eine lokalisierte Zeichenfolge, die This static field and its content are used for displaying an error message which seems to be a little bit vague because of it´s general content. It is displayed if no automatic fluorescence threshold can be calculated. Automatic fluorescence threshold implies that the algorithm determind a fluorescence threshold automatically based on statistical analysis. &quot;This rounding option allows for precise calculation&quot; is added as a result description and a workaround to support the user.. Ähnelt.
        /// </summary>
        public static string AutoThreshold_NotEnougTubes {
            get {
                return ResourceManager.GetString("AutoThreshold_NotEnougTubes", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Definiert symbolische Namen für Folgendes: Ressourcen, die von den alternativen CodeAccessAPI-Überladungen verwendet werden können.
        /// </summary>
        public class ResourceNames {
            
            /// <summary>
            /// Supports the AutoThreshold_NotEnougTubes.
            /// </summary>
            public const string AutoThreshold_NotEnougTubes = "AutoThreshold_NotEnougTubes";
        }
        
        public class MessageKeys {
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey autoThresholdNotEnougTubesKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AutoThreshold_NotEnougTubes {
                get { return autoThresholdNotEnougTubesKey; }
            }

            static MessageKeys()
            {
                autoThresholdNotEnougTubesKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Errors.ResourceManager, "AutoThreshold_NotEnougTubes", 20176000);
            }
        }
    }
}
