namespace Dalsario.TargetDetectionPlugin.Resources {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class IconPaths {
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;

        public IconPaths() {
        }
        
        #region Internal Thread Synchronization Object

        /// <summary>
        ///   Returns the internal synchronization object associated with the <see cref="IconPaths" /> class.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        #endregion

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsario.TargetDetectionPlugin.Resources.IconPaths", typeof(IconPaths).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    } finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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

        #region Strongly typed resource accessors

        public static string Assay_Delete {
            get {
                return ResourceManager.GetString(ResourceNames.Assay_Delete, _resourceCulture);
            }
        }

        public static string AssayTable_AddTargetRule_disabled {
            get {
                return ResourceManager.GetString(ResourceNames.AssayTable_AddTargetRule_disabled, _resourceCulture);
            }
        }
        
        public static string AssayTable_AddTargetRule_enabled {
            get {
                return ResourceManager.GetString(ResourceNames.AssayTable_AddTargetRule_enabled, _resourceCulture);
            }
        }
        
        public static string AssayTable_MoveDown_disabled {
            get {
                return ResourceManager.GetString(ResourceNames.AssayTable_MoveDown_disabled, _resourceCulture);
            }
        }
        
        public static string AssayTable_MoveDown_enabled {
            get {
                return ResourceManager.GetString(ResourceNames.AssayTable_MoveDown_enabled, _resourceCulture);
            }
        }
        
        public static string AssayTable_MoveUp_disabled {
            get {
                return ResourceManager.GetString(ResourceNames.AssayTable_MoveUp_disabled, _resourceCulture);
            }
        }
        
        public static string AssayTable_MoveUp_enabled {
            get {
                return ResourceManager.GetString(ResourceNames.AssayTable_MoveUp_enabled, _resourceCulture);
            }
        }

        public static string AssayTable_RemoveTargetRule_disabled {
            get {
                return ResourceManager.GetString(ResourceNames.AssayTable_RemoveTargetRule_disabled, _resourceCulture);
            }
        }
        
        public static string AssayTable_RemoveTargetRule_enabled {
            get {
                return ResourceManager.GetString(ResourceNames.AssayTable_RemoveTargetRule_enabled, _resourceCulture);
            }
        }
        
        public static string DuplicateButton {
            get {
                return ResourceManager.GetString(ResourceNames.DuplicateButton, _resourceCulture);
            }
        }
        
        public static string DuplicateButtonDisabled {
            get {
                return ResourceManager.GetString(ResourceNames.DuplicateButtonDisabled, _resourceCulture);
            }
        }
        
        public static string HelpButtonEnabled {
            get {
                return ResourceManager.GetString(ResourceNames.HelpButtonEnabled, _resourceCulture);
            }
        }
        
        public static string Item_Close_Enabled {
            get {
                return ResourceManager.GetString(ResourceNames.Item_Close_Enabled, _resourceCulture);
            }
        }
        
        public static string Item_Close_Hover {
            get {
                return ResourceManager.GetString(ResourceNames.Item_Close_Hover, _resourceCulture);
            }
        }
        
        public static string RemoveButtonDisabled {
            get {
                return ResourceManager.GetString(ResourceNames.RemoveButtonDisabled, _resourceCulture);
            }
        }
        
        public static string RemoveButtonEnabled {
            get {
                return ResourceManager.GetString(ResourceNames.RemoveButtonEnabled, _resourceCulture);
            }
        }
        
        public static string screen_max_enabled {
            get {
                return ResourceManager.GetString(ResourceNames.screen_max_enabled, _resourceCulture);
            }
        }
        
        public static string screen_min_enabled {
            get {
                return ResourceManager.GetString(ResourceNames.screen_min_enabled, _resourceCulture);
            }
        }
        
        public static string UpstreamStatus_Unclear {
            get {
                return ResourceManager.GetString(ResourceNames.UpstreamStatus_Unclear, _resourceCulture);
            }
        }
        
        public static string UpstreamStatus_Valid {
            get {
                return ResourceManager.GetString(ResourceNames.UpstreamStatus_Valid, _resourceCulture);
            }
        }

        public static string UpstreamStatus_Warning {
            get {
                return ResourceManager.GetString(ResourceNames.UpstreamStatus_Warning, _resourceCulture);
            }
        }

        public static string Wizard_Delete_Target_Disabled {
            get {
                return ResourceManager.GetString(ResourceNames.Wizard_Delete_Target_Disabled, _resourceCulture);
            }
        }

        public static string Wizard_Delete_Target_Enabled {
            get {
                return ResourceManager.GetString(ResourceNames.Wizard_Delete_Target_Enabled, _resourceCulture);
            }
        }

        public static string Wizard_Info_Icon {
            get {
                return ResourceManager.GetString(ResourceNames.Wizard_Info_Icon, _resourceCulture);
            }
        }
        
        public static string Wizard_Scan_Barcode_Disabled {
            get {
                return ResourceManager.GetString(ResourceNames.Wizard_Scan_Barcode_Disabled, _resourceCulture);
            }
        }
        
        public static string Wizard_Scan_Barcode_Enabled {
            get {
                return ResourceManager.GetString(ResourceNames.Wizard_Scan_Barcode_Enabled, _resourceCulture);
            }
        }
        
        public static string Wizard_Warning_Icon {
            get {
                return ResourceManager.GetString(ResourceNames.Wizard_Warning_Icon, _resourceCulture);
            }
        }
        
        public static string Wizard_WarningIcon_small {
            get {
                return ResourceManager.GetString(ResourceNames.Wizard_WarningIcon_small, _resourceCulture);
            }
        }
        
        public static string WizardTargetDetectionIcon {
            get {
                return ResourceManager.GetString(ResourceNames.WizardTargetDetectionIcon, _resourceCulture);
            }
        }
        public class ResourceNames {
            public const string Assay_Delete = "Assay_Delete";
            public const string AssayTable_AddTargetRule_disabled = "AssayTable_AddTargetRule_disabled";
            public const string AssayTable_AddTargetRule_enabled = "AssayTable_AddTargetRule_enabled";
            public const string AssayTable_MoveDown_disabled = "AssayTable_MoveDown_disabled";
            public const string AssayTable_MoveDown_enabled = "AssayTable_MoveDown_enabled";
            public const string AssayTable_MoveUp_disabled = "AssayTable_MoveUp_disabled";
            public const string AssayTable_MoveUp_enabled = "AssayTable_MoveUp_enabled";
            public const string AssayTable_RemoveTargetRule_disabled = "AssayTable_RemoveTargetRule_disabled";
            public const string AssayTable_RemoveTargetRule_enabled = "AssayTable_RemoveTargetRule_enabled";
            public const string DuplicateButton = "DuplicateButton";
            public const string DuplicateButtonDisabled = "DuplicateButtonDisabled";
            public const string HelpButtonEnabled = "HelpButtonEnabled";
            public const string Item_Close_Enabled = "Item_Close_Enabled";
            public const string Item_Close_Hover = "Item_Close_Hover";
            public const string RemoveButtonDisabled = "RemoveButtonDisabled";
            public const string RemoveButtonEnabled = "RemoveButtonEnabled";
            public const string screen_max_enabled = "screen_max_enabled";
            public const string screen_min_enabled = "screen_min_enabled";
            public const string UpstreamStatus_Unclear = "UpstreamStatus_Unclear";
            public const string UpstreamStatus_Valid = "UpstreamStatus_Valid";
            public const string UpstreamStatus_Warning = "UpstreamStatus_Warning";
            public const string Wizard_Delete_Target_Disabled = "Wizard_Delete_Target_Disabled";
            public const string Wizard_Delete_Target_Enabled = "Wizard_Delete_Target_Enabled";
            public const string Wizard_Info_Icon = "Wizard_Info_Icon";
            public const string Wizard_Scan_Barcode_Disabled = "Wizard_Scan_Barcode_Disabled";
            public const string Wizard_Scan_Barcode_Enabled = "Wizard_Scan_Barcode_Enabled";
            public const string Wizard_Warning_Icon = "Wizard_Warning_Icon";
            public const string Wizard_WarningIcon_small = "Wizard_WarningIcon_small";
            public const string WizardTargetDetectionIcon = "WizardTargetDetectionIcon";
        }
        
        #region Message Key Definitions

        public class MessageKeys {
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Assay_Delete {
                get {
                    return _Assay_Delete;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Assay_Delete;

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayTable_AddTargetRule_disabled {
                get {
                    return _AssayTable_AddTargetRule_disabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayTable_AddTargetRule_disabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayTable_AddTargetRule_enabled {
                get {
                    return _AssayTable_AddTargetRule_enabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayTable_AddTargetRule_enabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayTable_MoveDown_disabled {
                get {
                    return _AssayTable_MoveDown_disabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayTable_MoveDown_disabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayTable_MoveDown_enabled {
                get {
                    return _AssayTable_MoveDown_enabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayTable_MoveDown_enabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayTable_MoveUp_disabled {
                get {
                    return _AssayTable_MoveUp_disabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayTable_MoveUp_disabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayTable_MoveUp_enabled {
                get {
                    return _AssayTable_MoveUp_enabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayTable_MoveUp_enabled;

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayTable_RemoveTargetRule_disabled {
                get {
                    return _AssayTable_RemoveTargetRule_disabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayTable_RemoveTargetRule_disabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayTable_RemoveTargetRule_enabled {
                get {
                    return _AssayTable_RemoveTargetRule_enabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayTable_RemoveTargetRule_enabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DuplicateButton {
                get {
                    return _DuplicateButton;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _DuplicateButton;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DuplicateButtonDisabled {
                get {
                    return _DuplicateButtonDisabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _DuplicateButtonDisabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey HelpButtonEnabled {
                get {
                    return _HelpButtonEnabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _HelpButtonEnabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Item_Close_Enabled {
                get {
                    return _Item_Close_Enabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Item_Close_Enabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Item_Close_Hover {
                get {
                    return _Item_Close_Hover;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Item_Close_Hover;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveButtonDisabled {
                get {
                    return _RemoveButtonDisabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RemoveButtonDisabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveButtonEnabled {
                get {
                    return _RemoveButtonEnabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RemoveButtonEnabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey screen_max_enabled {
                get {
                    return _screen_max_enabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _screen_max_enabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey screen_min_enabled {
                get {
                    return _screen_min_enabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _screen_min_enabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpstreamStatus_Unclear {
                get {
                    return _UpstreamStatus_Unclear;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _UpstreamStatus_Unclear;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpstreamStatus_Valid {
                get {
                    return _UpstreamStatus_Valid;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _UpstreamStatus_Valid;

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpstreamStatus_Warning {
                get {
                    return _UpstreamStatus_Warning;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _UpstreamStatus_Warning;

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Delete_Target_Disabled {
                get {
                    return _Wizard_Delete_Target_Disabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Wizard_Delete_Target_Disabled;

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Delete_Target_Enabled {
                get {
                    return _Wizard_Delete_Target_Enabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Wizard_Delete_Target_Enabled;

            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Info_Icon {
                get {
                    return _Wizard_Info_Icon;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Wizard_Info_Icon;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Scan_Barcode_Disabled {
                get {
                    return _Wizard_Scan_Barcode_Disabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Wizard_Scan_Barcode_Disabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Scan_Barcode_Enabled {
                get {
                    return _Wizard_Scan_Barcode_Enabled;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Wizard_Scan_Barcode_Enabled;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Warning_Icon {
                get {
                    return _Wizard_Warning_Icon;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Wizard_Warning_Icon;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_WarningIcon_small {
                get {
                    return _Wizard_WarningIcon_small;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Wizard_WarningIcon_small;
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey WizardTargetDetectionIcon {
                get {
                    return _WizardTargetDetectionIcon;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _WizardTargetDetectionIcon;

            static MessageKeys() {
                _Assay_Delete = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Assay_Delete, 20171005);
                _AssayTable_AddTargetRule_disabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.AssayTable_AddTargetRule_disabled, 20171016);
                _AssayTable_AddTargetRule_enabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.AssayTable_AddTargetRule_enabled, 20171017);
                _AssayTable_MoveDown_disabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.AssayTable_MoveDown_disabled, 20171011);
                _AssayTable_MoveDown_enabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.AssayTable_MoveDown_enabled, 20171012);
                _AssayTable_MoveUp_disabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.AssayTable_MoveUp_disabled, 20171013);
                _AssayTable_MoveUp_enabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.AssayTable_MoveUp_enabled, 20171014);
                _AssayTable_RemoveTargetRule_disabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.AssayTable_RemoveTargetRule_disabled, 20171018);
                _AssayTable_RemoveTargetRule_enabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.AssayTable_RemoveTargetRule_enabled, 20171019);
                _DuplicateButton = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.DuplicateButton, 20171020);
                _DuplicateButtonDisabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.DuplicateButtonDisabled, 20171021);
                _HelpButtonEnabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.HelpButtonEnabled, 20171008);
                _Item_Close_Enabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Item_Close_Enabled, 20171022);
                _Item_Close_Hover = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Item_Close_Hover, 20171023);
                _RemoveButtonDisabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.RemoveButtonDisabled, 20171024);
                _RemoveButtonEnabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.RemoveButtonEnabled, 20171025);
                _screen_max_enabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.screen_max_enabled, 20171000);
                _screen_min_enabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.screen_min_enabled, 20171001);
                _UpstreamStatus_Unclear = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.UpstreamStatus_Unclear, 20171026);
                _UpstreamStatus_Valid = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.UpstreamStatus_Valid, 20171027);
                _UpstreamStatus_Warning = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.UpstreamStatus_Warning, 20171028);
                _Wizard_Delete_Target_Disabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Wizard_Delete_Target_Disabled, 20171009);
                _Wizard_Delete_Target_Enabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Wizard_Delete_Target_Enabled, 20171010);
                _Wizard_Info_Icon = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Wizard_Info_Icon, 20171006);
                _Wizard_Scan_Barcode_Disabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Wizard_Scan_Barcode_Disabled, 20171003);
                _Wizard_Scan_Barcode_Enabled = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Wizard_Scan_Barcode_Enabled, 20171004);
                _Wizard_Warning_Icon = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Wizard_Warning_Icon, 20171007);
                _Wizard_WarningIcon_small = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.Wizard_WarningIcon_small, 20171015);
                _WizardTargetDetectionIcon = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, ResourceNames.WizardTargetDetectionIcon, 20171002);
            }
        }
        #endregion 
        #endregion
    }
}
