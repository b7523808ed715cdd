namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources
{
    using Ralsatra.ApplicationFramework.Internationalization;
    using System.Reflection;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Errors
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static object resourceManLock;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Initialisiert eine neu erstellte Instanz der <see cref="Errors"/>-Klasse.
        /// </summary>
        public Errors()
        {
        }
        
        /// <summary>
        ///   Ruft das Objekt ab, das zum Sperren beim Anlegen des ResourceManager verwendet wird.
        /// </summary>
        public static object InternalSyncObject
        {
            get
            {
                if ((object.ReferenceEquals(resourceManLock, null)))
                {
                    object tempVal = new object();
                    global::System.Threading.Interlocked.CompareExchange(ref resourceManLock, tempVal, null);
                }
                return resourceManLock;
            }
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(resourceMan, null))
                        {
                            global::System.Resources.ResourceManager temp = global::System.Threading.Interlocked.Exchange(ref resourceMan, new global::System.Resources.ResourceManager("Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources.Errors", typeof(Errors).Assembly));
                        }
                    }
                    finally
                    {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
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
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Faktorenindex &apos;{1}&apos; ist bereits vorhanden. Der vorhandene Faktor &apos;{0}&apos; war in dieser Instanz von CoefficientFactorsArgumentException ungültig ähnelt..
        /// </summary>
        public static string CoefficientFactorsArgumentException_IndexDuplicateName
        {
            get
            {
                return ResourceManager.GetString("CoefficientFactorsArgumentException_IndexDuplicateName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kompensationseinstellungen sind nicht korrekt oder vollständig ähnelt..
        /// </summary>
        public static string CrosstalkAnalysisController_InvalidCrosstalkSettings
        {
            get
            {
                return ResourceManager.GetString("CrosstalkAnalysisController_InvalidCrosstalkSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist fehlgeschlagen, dass Übersprechen aus allen aktiven NTC-Proben zu berechnen, da Kreuz-Faktoren teilen einen negativen Wert ähnelt..
        /// </summary>
        public static string CrosstalkSettingsView_AllNTCTubesNotValid
        {
            get
            {
                return ResourceManager.GetString("CrosstalkSettingsView_AllNTCTubesNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestens ein NTC muss aktiviert werden für eine Übersprechberechnung ähnelt..
        /// </summary>
        public static string CrosstalkSettingValidationService_NoNTCTubesSelected
        {
            get
            {
                return ResourceManager.GetString("CrosstalkSettingValidationService_NoNTCTubesSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestens ein Referenzziel muss für eine Übersprechberechnung aktiviert werden oder ein Faktor geladen ähnelt..
        /// </summary>
        public static string CrosstalkSettingValidationService_NoReferenceTubesSelected
        {
            get
            {
                return ResourceManager.GetString("CrosstalkSettingValidationService_NoReferenceTubesSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist kein Faktor verfügbar. Übersprechen aus NTC muss angegeben werden ähnelt..
        /// </summary>
        public static string LoadCompensationFactorsView_NoFactorSelected
        {
            get
            {
                return ResourceManager.GetString("LoadCompensationFactorsView_NoFactorSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Benutzergruppe Admin wird für diese Aktion benötigt ähnelt..
        /// </summary>
        public static string NonAdmin_Tooltip
        {
            get
            {
                return ResourceManager.GetString("NonAdmin_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie einen Namen für die Faktorengruppe ähnelt..
        /// </summary>
        public static string SaveCoefficientFactorsDialogViewModel_NameEmpty
        {
            get
            {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogViewModel_NameEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Ressourcenstrings für  <see cref="Errors"/> Text/Message .
        /// </summary>
        public class ResourceNames
        {
            
            /// <summary>
            /// Der zugeordnete Nachrichtenname in <see cref="Errors"/> Ressource.
            /// </summary>
            public const string CoefficientFactorsArgumentException_IndexDuplicateName = "CoefficientFactorsArgumentException_IndexDuplicateName";
            
            /// <summary>
            /// Der zugeordnete Nachrichtenname in <see cref="Errors"/> Ressource.
            /// </summary>
            public const string CrosstalkAnalysisController_InvalidCrosstalkSettings = "CrosstalkAnalysisController_InvalidCrosstalkSettings";
            
            /// <summary>
            /// Der zugeordnete Nachrichtenname in <see cref="Errors"/> Ressource.
            /// </summary>
            public const string CrosstalkSettingsView_AllNTCTubesNotValid = "CrosstalkSettingsView_AllNTCTubesNotValid";
            
            /// <summary>
            /// Der zugeordnete Nachrichtenname in <see cref="Errors"/> Ressource.
            /// </summary>
            public const string CrosstalkSettingValidationService_NoNTCTubesSelected = "CrosstalkSettingValidationService_NoNTCTubesSelected";
            
            /// <summary>
            /// Der zugeordnete Nachrichtenname in <see cref="Errors"/> Ressource.
            /// </summary>
            public const string CrosstalkSettingValidationService_NoReferenceTubesSelected = "CrosstalkSettingValidationService_NoReferenceTubesSelected";
            
            /// <summary>
            /// Der zugeordnete Nachrichtenname in <see cref="Errors"/> Ressource.
            /// </summary>
            public const string LoadCompensationFactorsView_NoFactorSelected = "LoadCompensationFactorsView_NoFactorSelected";
            
            /// <summary>
            /// Der zugeordnete Nachrichtenname in <see cref="Errors"/> Ressource.
            /// </summary>
            public const string NonAdmin_Tooltip = "NonAdmin_Tooltip";
            
            /// <summary>
            /// Der zugeordnete Nachrichtenname in <see cref="Errors"/> Ressource.
            /// </summary>
            public const string SaveCoefficientFactorsDialogViewModel_NameEmpty = "SaveCoefficientFactorsDialogViewModel_NameEmpty";
        }
        
        /// <summary>
        ///   <see cref="Errors"/> Text/message wird von MessageKey Objekte gelegt.
        /// </summary>
        public class MessageKeys
        {
            
            /// <summary>
            /// MessageKey-Instanz, die für Den Faktorenindex &apos;{1}&apos; ist bereits vorhanden. Der vorhandene Faktor &apos;{0}&apos; war in dieser Instanz von CoefficientFactorsArgumentException ungültig.
            /// </summary>
            private static MessageKey indexDuplicateNameKey;
            
            /// <summary>
            /// MessageKey-Instanz, die für Kompensationseinstellungen sind nicht korrekt oder vollständig.
            /// </summary>
            private static MessageKey invalidCrosstalkSettingsKey;
            
            /// <summary>
            /// MessageKey-Instanz, die für Es ist fehlgeschlagen, dass Übersprechen aus allen aktiven NTC-Proben zu berechnen, da Kreuz-Faktoren teilen einen negativen Wert .
            /// </summary>
            private static MessageKey allNtcTubesNotValidKey;
            
            /// <summary>
            /// MessageKey-Instanz, die für Mindestens ein NTC muss aktiviert werden für eine Übersprechberechnung.
            /// </summary>
            private static MessageKey noNtcTubesSelectedKey;
            
            /// <summary>
            /// MessageKey-Instanz, die für Mindestens ein Referenzziel muss für eine Übersprechberechnung aktiviert werden oder ein Faktor geladen.
            /// </summary>
            private static MessageKey noReferenceTubesSelectedKey;
            
            /// <summary>
            /// MessageKey-Instanz, die für Es ist kein Faktor verfügbar. Übersprechen aus NTC muss angegeben werden.
            /// </summary>
            private static MessageKey noFactorSelectedKey;
            
            /// <summary>
            /// MessageKey-Instanz, die für Die Benutzergruppe Admin wird für diese Aktion benötigt.
            /// </summary>
            private static MessageKey nonAdminTooltipKey;
            
            /// <summary>
            /// MessageKey-Instanz, die für Bitte geben Sie einen Namen für die Faktorengruppe.
            /// </summary>
            private static MessageKey nameEmptyKey;
            
            /// <summary>
            ///   Sucht eine MessageKey-Instanz, die dieser Faktorenindex &apos;{1}&apos; ist bereits vorhanden. Der vorhandene Faktor &apos;{0}&apos; war in dieser Instanz von CoefficientFactorsArgumentException ungültig ähnelt.
            /// </summary>
            public static MessageKey CoefficientFactorsArgumentException_IndexDuplicateName
            {
                get
                {
                    return indexDuplicateNameKey;
                }
            }
            
            /// <summary>
            ///   Sucht eine MessageKey-Instanz, die dieser Kompensationseinstellungen sind nicht korrekt oder vollständig ähnelt.
            /// </summary>
            public static MessageKey CrosstalkAnalysisController_InvalidCrosstalkSettings
            {
                get
                {
                    return invalidCrosstalkSettingsKey;
                }
            }
            
            /// <summary>
            ///   Sucht eine MessageKey-Instanz, die dieser Es ist fehlgeschlagen, dass Übersprechen aus allen aktiven NTC-Proben zu berechnen, da Kreuz-Faktoren teilen einen negativen Wert ähnelt.
            /// </summary>
            public static MessageKey CrosstalkSettingsView_AllNTCTubesNotValid
            {
                get
                {
                    return allNtcTubesNotValidKey;
                }
            }
            
            /// <summary>
            ///   Sucht eine MessageKey-Instanz, die dieser Mindestens ein NTC muss aktiviert werden für eine Übersprechberechnung ähnelt.
            /// </summary>
            public static MessageKey CrosstalkSettingValidationService_NoNTCTubesSelected
            {
                get
                {
                    return noNtcTubesSelectedKey;
                }
            }
            
            /// <summary>
            ///   Sucht eine MessageKey-Instanz, die dieser Mindestens ein Referenzziel muss für eine Übersprechberechnung aktiviert werden oder ein Faktor geladen ähnelt.
            /// </summary>
            public static MessageKey CrosstalkSettingValidationService_NoReferenceTubesSelected
            {
                get
                {
                    return noReferenceTubesSelectedKey;
                }
            }
            
            /// <summary>
            ///   Sucht eine MessageKey-Instanz, die dieser Es ist kein Faktor verfügbar. Übersprechen aus NTC muss angegeben werden ähnelt.
            /// </summary>
            public static MessageKey LoadCompensationFactorsView_NoFactorSelected
            {
                get
                {
                    return noFactorSelectedKey;
                }
            }
            
            /// <summary>
            ///   Sucht eine MessageKey-Instanz, die dieser Die Benutzergruppe Admin wird für diese Aktion benötigt ähnelt.
            /// </summary>
            public static MessageKey NonAdmin_Tooltip
            {
                get
                {
                    return nonAdminTooltipKey;
                }
            }
            
            /// <summary>
            ///   Sucht eine MessageKey-Instanz, die dieser Bitte geben Sie einen Namen für die Faktorengruppe ähnelt.
            /// </summary>
            public static MessageKey SaveCoefficientFactorsDialogViewModel_NameEmpty
            {
                get
                {
                    return nameEmptyKey;
                }
            }
            
            static MessageKeys()
            {
                indexDuplicateNameKey = new MessageKey(Errors.ResourceManager, "CoefficientFactorsArgumentException_IndexDuplicateName", 10010004);
                invalidCrosstalkSettingsKey = new MessageKey(Errors.ResourceManager, "CrosstalkAnalysisController_InvalidCrosstalkSettings", 10010000);
                allNtcTubesNotValidKey = new MessageKey(Errors.ResourceManager, "CrosstalkSettingsView_AllNTCTubesNotValid", 10010001);
                noNtcTubesSelectedKey = new MessageKey(Errors.ResourceManager, "CrosstalkSettingValidationService_NoNTCTubesSelected", 10010002);
                noReferenceTubesSelectedKey = new MessageKey(Errors.ResourceManager, "CrosstalkSettingValidationService_NoReferenceTubesSelected", 10010003);
                noFactorSelectedKey = new MessageKey(Errors.ResourceManager, "LoadCompensationFactorsView_NoFactorSelected", 10010006);
                nonAdminTooltipKey = new MessageKey(Errors.ResourceManager, "NonAdmin_Tooltip", 10010007);
                nameEmptyKey = new MessageKey(Errors.ResourceManager, "SaveCoefficientFactorsDialogViewModel_NameEmpty", 10010005);
            }
        }
    }
}
