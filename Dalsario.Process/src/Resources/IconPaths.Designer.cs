#define CODE_ANALYSIS

namespace Dalsario.Process.Resources {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Resources;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    [ExcludeFromCodeCoverageAttribute]
    [SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [DebuggerNonUserCodeAttribute()]
    public partial class IconPaths {
        /// <summary>
        ///   Die zwischengespeicherte von dieser Klasse zurückgegebene ResourceManager-Instanz.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        ///   The cached synchronization object used for thread safety.
        /// </summary>
        private static object _internalSyncObject; 
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen unter Verwendung dieser stark typisierten Ressourcenklasse.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public IconPaths() {
        }

        /// <summary>
        ///   The object used for synchronizing different threads, if
        ///   operations need to acquire a lock instead of using
        ///   an Interlocked operation.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject; 
            }
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte von dieser Klasse zurückgegebene ResourceManager-Instanz zurück.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    System.Threading.Monitor.Enter(InternalSyncObject); try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsario.Process.Resources.IconPaths", typeof(IconPaths).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    } finally { System.Threading.Monitor.Exit(InternalSyncObject); }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen unter Verwendung dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/delete.png ähnelt.
        /// </summary>
        public static string Acquisition_Delete {
            get {
                return ResourceManager.GetString("Acquisition_Delete", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/delete_disabled.png ähnelt.
        /// </summary>
        public static string Acquisition_Delete_Disabled {
            get {
                return ResourceManager.GetString("Acquisition_Delete_Disabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: Resources/duplicate.png ähnelt.
        /// </summary>
        public static string Acquisition_Duplicate {
            get {
                return ResourceManager.GetString("Acquisition_Duplicate", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: Resources/duplicate_disabled.png ähnelt.
        /// </summary>
        public static string Acquisition_Duplicate_Disabled {
            get {
                return ResourceManager.GetString("Acquisition_Duplicate_Disabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/arrow_left_enabled.png ähnelt.
        /// </summary>
        public static string arrow_left_enabled {
            get {
                return ResourceManager.GetString("arrow_left_enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/arrow_right_enabled.png ähnelt.
        /// </summary>
        public static string arrow_right_enabled {
            get {
                return ResourceManager.GetString("arrow_right_enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: Resources/Barcode_box.jpg ähnelt.
        /// </summary>
        public static string BarcodeBox {
            get {
                return ResourceManager.GetString("BarcodeBox", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: Resources/close.png ähnelt.
        /// </summary>
        public static string Close {
            get {
                return ResourceManager.GetString("Close", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/curves_deselect_disabled.png ähnelt.
        /// </summary>
        public static string curves_deselect_disabled {
            get {
                return ResourceManager.GetString("curves_deselect_disabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/curves_deselect_enabled.png ähnelt.
        /// </summary>
        public static string curves_deselect_enabled {
            get {
                return ResourceManager.GetString("curves_deselect_enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/curves_select_disabled.png ähnelt.
        /// </summary>
        public static string curves_select_disabled {
            get {
                return ResourceManager.GetString("curves_select_disabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/curves_select_enabled.png ähnelt.
        /// </summary>
        public static string curves_select_enabled {
            get {
                return ResourceManager.GetString("curves_select_enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: Resources/open.png ähnelt.
        /// </summary>
        public static string Open {
            get {
                return ResourceManager.GetString("Open", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/add_sample.png ähnelt.
        /// </summary>
        public static string Plus {
            get {
                return ResourceManager.GetString("Plus", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/remove_disabled.png ähnelt.
        /// </summary>
        public static string Remove_disabled {
            get {
                return ResourceManager.GetString("Remove_disabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/remove_enabled.png ähnelt.
        /// </summary>
        public static string Remove_enabled {
            get {
                return ResourceManager.GetString("Remove_enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/run_error.png ähnelt.
        /// </summary>
        public static string Run_Error {
            get {
                return ResourceManager.GetString("Run_Error", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/run_succesful.png ähnelt.
        /// </summary>
        public static string Run_Successful {
            get {
                return ResourceManager.GetString("Run_Successful", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/screen_max_enabled.png ähnelt.
        /// </summary>
        public static string screen_max_enabled {
            get {
                return ResourceManager.GetString("screen_max_enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/screen_min_enabled.png ähnelt.
        /// </summary>
        public static string screen_min_enabled {
            get {
                return ResourceManager.GetString("screen_min_enabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/SMP.png ähnelt.
        /// </summary>
        public static string SMP_IconPath {
            get {
                return ResourceManager.GetString("SMP_IconPath", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/splitter_left.png ähnelt.
        /// </summary>
        public static string Splitter_Left_Button {
            get {
                return ResourceManager.GetString("Splitter_Left_Button", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/splitter_right.png ähnelt.
        /// </summary>
        public static string Splitter_Right_Button {
            get {
                return ResourceManager.GetString("Splitter_Right_Button", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/upstream_unclear.png ähnelt.
        /// </summary>
        public static string UpStreamStatus_Unclear {
            get {
                return ResourceManager.GetString("UpStreamStatus_Unclear", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/upstream_valid.png ähnelt.
        /// </summary>
        public static string UpStreamStatus_Valid {
            get {
                return ResourceManager.GetString("UpStreamStatus_Valid", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/upstream_warning.png ähnelt.
        /// </summary>
        public static string UpStreamStatus_Warning {
            get {
                return ResourceManager.GetString("UpStreamStatus_Warning", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/wellArrangement_Column_by_column.png ähnelt.
        /// </summary>
        public static string WellArrangement_ColumnByColumn {
            get {
                return ResourceManager.GetString("WellArrangement_ColumnByColumn", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/wellArrangement_Column_by_column_disabled.png ähnelt.
        /// </summary>
        public static string WellArrangement_ColumnByColumnDisabled {
            get {
                return ResourceManager.GetString("WellArrangement_ColumnByColumnDisabled", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/wellArrangement_Row_by_row.png ähnelt.
        /// </summary>
        public static string WellArrangement_RowByRow {
            get {
                return ResourceManager.GetString("WellArrangement_RowByRow", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die identische Zeichenfolge: pack://application:,,,/Dalsario.Process;component/Resources/wellArrangement_Row_by_row_disabled.png ähnelt.
        /// </summary>
        public static string WellArrangement_RowByRowDisabled {
            get {
                return ResourceManager.GetString("WellArrangement_RowByRowDisabled", _resourceCulture);
            }
        }

        /// <summary>
        ///   Resources are named and stored in the icondata resource folder with a certain path. To be able to look up them up and access them vie their resource key a Type with static string resources is needed.
        ///   This class provides all resource keys with a const field and can be used for coding directly.
        /// </summary>
        public class ResourceNames {
            public const string Acquisition_Delete = "Acquisition_Delete";
            public const string Acquisition_Delete_Disabled = "Acquisition_Delete_Disabled";
            public const string Acquisition_Duplicate = "Acquisition_Duplicate";
            public const string Acquisition_Duplicate_Disabled = "Acquisition_Duplicate_Disabled";
            public const string arrow_left_enabled = "arrow_left_enabled";
            public const string arrow_right_enabled = "arrow_right_enabled";
            public const string BarcodeBox = "BarcodeBox";
            public const string Close = "Close";
            public const string curves_deselect_disabled = "curves_deselect_disabled";
            public const string curves_deselect_enabled = "curves_deselect_enabled";
            public const string curves_select_disabled = "curves_select_disabled";
            public const string curves_select_enabled = "curves_select_enabled";
            public const string Open = "Open";
            public const string Plus = "Plus";
            public const string Remove_disabled = "Remove_disabled";
            public const string Remove_enabled = "Remove_enabled";
            public const string Run_Error = "Run_Error";
            public const string Run_Successful = "Run_Successful";
            public const string screen_max_enabled = "screen_max_enabled";
            public const string screen_min_enabled = "screen_min_enabled";
            public const string SMP_IconPath = "SMP_IconPath";
            public const string Splitter_Left_Button = "Splitter_Left_Button";
            public const string Splitter_Right_Button = "Splitter_Right_Button";
            public const string UpStreamStatus_Unclear = "UpStreamStatus_Unclear";
            public const string UpStreamStatus_Valid = "UpStreamStatus_Valid";
            public const string UpStreamStatus_Warning = "UpStreamStatus_Warning";
            public const string WellArrangement_ColumnByColumn = "WellArrangement_ColumnByColumn";
            public const string WellArrangement_ColumnByColumnDisabled = "WellArrangement_ColumnByColumnDisabled";
            public const string WellArrangement_RowByRow = "WellArrangement_RowByRow";
            public const string WellArrangement_RowByRowDisabled = "WellArrangement_RowByRowDisabled";
        }
        
        /// <summary>
        ///   All resources in this namespace are needed from different locations throughout the framework and translation teams need to know which values are
        ///   in use.
        ///   Therefore for each resource a message key gets defined here. The access of the resources uses also these message key objects which also need to be
        ///   unique (a second instantiation on the same manager with the same id will throw an exception).
        ///   So if message keys are needed in several classes in the framework, so all these message keys must be defined centrally - namely in this class - and use
        ///   the same instances instead of instantiating them at need.
        ///   The message key definitions will be parsed by an export utility and the file Framework.Messages with these keys will be
        ///   generated for the translation department. The export function will parse for the names of the properties exactly
        ///   and is also aware of usage of this class within embedded xaml pages (localization is done xaml-internally).
        ///   Additionally tool tips can also be exported. These tooltips must be stated with the suffix _ToolTip.
        /// </summary>
        public class MessageKeys {
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _acquisitionDelete;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _acquisitionDeleteDisabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _acquisitionDuplicate;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _acquisitionDuplicateDisabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _arrowLeftEnabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _arrowRightEnabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _barcodeBox;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _close;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _curvesDeselectDisabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _curvesDeselectEnabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _curvesSelectDisabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _curvesSelectEnabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _open;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _plus;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _removeDisabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _removeEnabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _runError;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _runSuccessful;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _screenMaxEnabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _screenMinEnabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _smpIconPath;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _splitterLeftButton;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _splitterRightButton;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _upStreamStatusUnclear;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _upStreamStatusValid;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _upStreamStatusWarning;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _wellArrangementColumnByColumn;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _wellArrangementColumnByColumnDisabled;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _wellArrangementRowByRow;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _wellArrangementRowByRowDisabled;

            static MessageKeys() {
                _acquisitionDelete = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Acquisition_Delete", 20051003);
                _acquisitionDeleteDisabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Acquisition_Delete_Disabled", 20051005);
                _acquisitionDuplicate = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Acquisition_Duplicate", 20051004);
                _acquisitionDuplicateDisabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Acquisition_Duplicate_Disabled", 20051006);
                _arrowLeftEnabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "arrow_left_enabled", 20051026);
                _arrowRightEnabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "arrow_right_enabled", 20051027);
                _barcodeBox = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "BarcodeBox", 20051007);
                _close = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Close", 20051000);
                _curvesDeselectDisabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "curves_deselect_disabled", 20051016);
                _curvesDeselectEnabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "curves_deselect_enabled", 20051017);
                _curvesSelectDisabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "curves_select_disabled", 20051018);
                _curvesSelectEnabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "curves_select_enabled", 20051019);
                _open = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Open", 20051002);
                _plus = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Plus", 20051001);
                _removeDisabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Remove_disabled", 20051023);
                _removeEnabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Remove_enabled", 20051024);
                _runError = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Run_Error", 20051020);
                _runSuccessful = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Run_Successful", 20051021);
                _screenMaxEnabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "screen_max_enabled", 20051031);
                _screenMinEnabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "screen_min_enabled", 20051032);
                _smpIconPath = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "SMP_IconPath", 20051025);
                _splitterLeftButton = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Splitter_Left_Button", 20051011);
                _splitterRightButton = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "Splitter_Right_Button", 20051012);
                _upStreamStatusUnclear = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "UpStreamStatus_Unclear", 20051028);
                _upStreamStatusValid = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "UpStreamStatus_Valid", 20051029);
                _upStreamStatusWarning = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "UpStreamStatus_Warning", 20051030);
                _wellArrangementColumnByColumn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "WellArrangement_ColumnByColumn", 20051009);
                _wellArrangementColumnByColumnDisabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "WellArrangement_ColumnByColumnDisabled", 20051014);
                _wellArrangementRowByRow = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "WellArrangement_RowByRow", 20051010);
                _wellArrangementRowByRowDisabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.IconPaths.ResourceManager, "WellArrangement_RowByRowDisabled", 20051015);
            }

            public MessageKeys() {
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Acquisition_Delete {
                get {
                    return _acquisitionDelete;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Acquisition_Delete_Disabled {
                get {
                    return _acquisitionDeleteDisabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Acquisition_Duplicate {
                get {
                    return _acquisitionDuplicate;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Acquisition_Duplicate_Disabled {
                get {
                    return _acquisitionDuplicateDisabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey arrow_left_enabled {
                get {
                    return _arrowLeftEnabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey arrow_right_enabled {
                get {
                    return _arrowRightEnabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey BarcodeBox {
                get {
                    return _barcodeBox;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Close {
                get {
                    return _close;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_deselect_disabled {
                get {
                    return _curvesDeselectDisabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_deselect_enabled {
                get {
                    return _curvesDeselectEnabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_select_disabled {
                get {
                    return _curvesSelectDisabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey curves_select_enabled {
                get {
                    return _curvesSelectEnabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Open {
                get {
                    return _open;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Plus {
                get {
                    return _plus;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove_disabled {
                get {
                    return _removeDisabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove_enabled {
                get {
                    return _removeEnabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Run_Error {
                get {
                    return _runError;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Run_Successful {
                get {
                    return _runSuccessful;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey screen_max_enabled {
                get {
                    return _screenMaxEnabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey screen_min_enabled {
                get {
                    return _screenMinEnabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SMP_IconPath {
                get {
                    return _smpIconPath;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Splitter_Left_Button {
                get {
                    return _splitterLeftButton;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Splitter_Right_Button {
                get {
                    return _splitterRightButton;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpStreamStatus_Unclear {
                get {
                    return _upStreamStatusUnclear;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpStreamStatus_Valid {
                get {
                    return _upStreamStatusValid;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpStreamStatus_Warning {
                get {
                    return _upStreamStatusWarning;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey WellArrangement_ColumnByColumn {
                get {
                    return _wellArrangementColumnByColumn;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey WellArrangement_ColumnByColumnDisabled {
                get {
                    return _wellArrangementColumnByColumnDisabled;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey WellArrangement_RowByRow {
                get {
                    return _wellArrangementRowByRow;
                }
            }

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey WellArrangement_RowByRowDisabled {
                get {
                    return _wellArrangementRowByRowDisabled;
                }
            }
        }
    }
}
