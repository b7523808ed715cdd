#define CODE_ANALYSIS
#pragma warning disable 1591

namespace Dalsario.Configuration.Resources {
    using Ralsatra.ApplicationFramework.Internationalization;
    
    
    /// <summary>
    ///   Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Messages {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Messages() {
        }
        
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Dalsario.Configuration.Resources.Messages", typeof(Messages).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string ApplicationSettingsView_PasswordStrengthMedium_Tooltip_Msg {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_PasswordStrengthMedium_Tooltip_Msg, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_PasswordStrengthSimple_Tooltip_Msg {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_PasswordStrengthSimple_Tooltip_Msg, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_PasswordStrengthStrong_Tooltip_Msg {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_PasswordStrengthStrong_Tooltip_Msg, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_ReportConcludingImageDelete_Tooltip_Msg {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_ReportConcludingImageDelete_Tooltip_Msg, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_ReportConcludingImageLoad_Tooltip_Msg {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_ReportConcludingImageLoad_Tooltip_Msg, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_ReportImageConfirmation {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_ReportImageConfirmation, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_ReportImageDeleteConfirmation {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_ReportImageDeleteConfirmation, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_ReportImageError {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_ReportImageError, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_ReportPageHeaderImageDelete_Tooltip_Msg {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_ReportPageHeaderImageDelete_Tooltip_Msg, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_ReportPageHeaderImageLoad_Tooltip_Msg {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_ReportPageHeaderImageLoad_Tooltip_Msg, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_UICulture_Reset_btn {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_UICulture_Reset_btn, _resourceCulture);
            }
        }
        
        public static string ApplicationSettingsView_UICulture_Reset_Tooltip_Msg {
            get {
                return ResourceManager.GetString(ResourceNames.ApplicationSettingsView_UICulture_Reset_Tooltip_Msg, _resourceCulture);
            }
        }
        
        public static string AppSettings_UICulture_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.AppSettings_UICulture_Changed, _resourceCulture);
            }
        }
        
        public static string Confirmation {
            get {
                return ResourceManager.GetString(ResourceNames.Confirmation, _resourceCulture);
            }
        }
        
        public static string CyclerManagementView_RemoveCyclerConfirmation {
            get {
                return ResourceManager.GetString(ResourceNames.CyclerManagementView_RemoveCyclerConfirmation, _resourceCulture);
            }
        }
        
        public static string CyclerRegistration_LastVerificationDate_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.CyclerRegistration_LastVerificationDate_Changed, _resourceCulture);
            }
        }
        
        public static string CyclerRegistration_Name_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.CyclerRegistration_Name_Changed, _resourceCulture);
            }
        }
        
        public static string CyclerRegistration_NewCycler_Added {
            get {
                return ResourceManager.GetString(ResourceNames.CyclerRegistration_NewCycler_Added, _resourceCulture);
            }
        }
        
        public static string CyclerRegistration_SerialNumber_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.CyclerRegistration_SerialNumber_Changed, _resourceCulture);
            }
        }
        
        public static string EditCycler_CyclerNameDuplicate {
            get {
                return ResourceManager.GetString(ResourceNames.EditCycler_CyclerNameDuplicate, _resourceCulture);
            }
        }
        
        public static string EditCycler_CyclerNameLength {
            get {
                return ResourceManager.GetString(ResourceNames.EditCycler_CyclerNameLength, _resourceCulture);
            }
        }
        
        public static string EditCycler_LastVerificationDateInFuture {
            get {
                return ResourceManager.GetString(ResourceNames.EditCycler_LastVerificationDateInFuture, _resourceCulture);
            }
        }
        
        public static string EditCycler_SerialNumberDuplicate {
            get {
                return ResourceManager.GetString(ResourceNames.EditCycler_SerialNumberDuplicate, _resourceCulture);
            }
        }
        
        public static string EditCycler_SerialNumberLength {
            get {
                return ResourceManager.GetString(ResourceNames.EditCycler_SerialNumberLength, _resourceCulture);
            }
        }
        
        public static string GlobalSettings_EnableEmailNotifications_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.GlobalSettings_EnableEmailNotifications_Changed, _resourceCulture);
            }
        }
        
        public static string GlobalSettings_FloatingNumberFormat_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.GlobalSettings_FloatingNumberFormat_Changed, _resourceCulture);
            }
        }
        
        public static string GlobalSettings_NumberOfDecimals_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.GlobalSettings_NumberOfDecimals_Changed, _resourceCulture);
            }
        }
        
        public static string GlobalSettings_ReportImage_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.GlobalSettings_ReportImage_Changed, _resourceCulture);
            }
        }
        
        public static string GlobalSettings_SMTPServerAddress_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.GlobalSettings_SMTPServerAddress_Changed, _resourceCulture);
            }
        }
        
        public static string GlobalSettings_SMTPServerPassword_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.GlobalSettings_SMTPServerPassword_Changed, _resourceCulture);
            }
        }
        
        public static string GlobalSettings_SMTPServerPort_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.GlobalSettings_SMTPServerPort_Changed, _resourceCulture);
            }
        }
        
        public static string GlobalSettings_SMTPServerUser_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.GlobalSettings_SMTPServerUser_Changed, _resourceCulture);
            }
        }
        
        public static string SettingsViewModel_RefreshSettings_Confirmation_msg {
            get {
                return ResourceManager.GetString(ResourceNames.SettingsViewModel_RefreshSettings_Confirmation_msg, _resourceCulture);
            }
        }
        
        public static string UserManagementSettings_PasswordPolicy_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.UserManagementSettings_PasswordPolicy_Changed, _resourceCulture);
            }
        }
        
        public static string UserManagementSettings_PasswordRenewalDays_Changed {
            get {
                return ResourceManager.GetString(ResourceNames.UserManagementSettings_PasswordRenewalDays_Changed, _resourceCulture);
            }
        }
        
        public class ResourceNames {
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_PasswordStrengthMedium_Tooltip_Msg = "ApplicationSettingsView_PasswordStrengthMedium_Tooltip_Msg";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_PasswordStrengthSimple_Tooltip_Msg = "ApplicationSettingsView_PasswordStrengthSimple_Tooltip_Msg";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_PasswordStrengthStrong_Tooltip_Msg = "ApplicationSettingsView_PasswordStrengthStrong_Tooltip_Msg";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_ReportConcludingImageDelete_Tooltip_Msg = "ApplicationSettingsView_ReportConcludingImageDelete_Tooltip_Msg";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_ReportConcludingImageLoad_Tooltip_Msg = "ApplicationSettingsView_ReportConcludingImageLoad_Tooltip_Msg";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_ReportImageConfirmation = "ApplicationSettingsView_ReportImageConfirmation";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_ReportImageDeleteConfirmation = "ApplicationSettingsView_ReportImageDeleteConfirmation";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_ReportImageError = "ApplicationSettingsView_ReportImageError";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_ReportPageHeaderImageDelete_Tooltip_Msg = "ApplicationSettingsView_ReportPageHeaderImageDelete_Tooltip_Msg";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_ReportPageHeaderImageLoad_Tooltip_Msg = "ApplicationSettingsView_ReportPageHeaderImageLoad_Tooltip_Msg";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_UICulture_Reset_btn = "ApplicationSettingsView_UICulture_Reset_btn";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string ApplicationSettingsView_UICulture_Reset_Tooltip_Msg = "ApplicationSettingsView_UICulture_Reset_Tooltip_Msg";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string AppSettings_UICulture_Changed = "AppSettings_UICulture_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string Confirmation = "Confirmation";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string CyclerManagementView_RemoveCyclerConfirmation = "CyclerManagementView_RemoveCyclerConfirmation";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string CyclerRegistration_LastVerificationDate_Changed = "CyclerRegistration_LastVerificationDate_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string CyclerRegistration_Name_Changed = "CyclerRegistration_Name_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string CyclerRegistration_NewCycler_Added = "CyclerRegistration_NewCycler_Added";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string CyclerRegistration_SerialNumber_Changed = "CyclerRegistration_SerialNumber_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string EditCycler_CyclerNameDuplicate = "EditCycler_CyclerNameDuplicate";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string EditCycler_CyclerNameLength = "EditCycler_CyclerNameLength";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string EditCycler_LastVerificationDateInFuture = "EditCycler_LastVerificationDateInFuture";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string EditCycler_SerialNumberDuplicate = "EditCycler_SerialNumberDuplicate";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string EditCycler_SerialNumberLength = "EditCycler_SerialNumberLength";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string GlobalSettings_EnableEmailNotifications_Changed = "GlobalSettings_EnableEmailNotifications_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string GlobalSettings_FloatingNumberFormat_Changed = "GlobalSettings_FloatingNumberFormat_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string GlobalSettings_NumberOfDecimals_Changed = "GlobalSettings_NumberOfDecimals_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string GlobalSettings_ReportImage_Changed = "GlobalSettings_ReportImage_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string GlobalSettings_SMTPServerAddress_Changed = "GlobalSettings_SMTPServerAddress_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string GlobalSettings_SMTPServerPassword_Changed = "GlobalSettings_SMTPServerPassword_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string GlobalSettings_SMTPServerPort_Changed = "GlobalSettings_SMTPServerPort_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string GlobalSettings_SMTPServerUser_Changed = "GlobalSettings_SMTPServerUser_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string SettingsViewModel_RefreshSettings_Confirmation_msg = "SettingsViewModel_RefreshSettings_Confirmation_msg";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string UserManagementSettings_PasswordPolicy_Changed = "UserManagementSettings_PasswordPolicy_Changed";
            
            /// <summary>
            ///   Actual resource name that corresponds to default and context-independent resources. 
            /// </summary>
            public const string UserManagementSettings_PasswordRenewalDays_Changed = "UserManagementSettings_PasswordRenewalDays_Changed";
            
        }
        
        /// <summary>
        ///   Strongly-typed message keys.
        /// </summary>
        public class MessageKeys {
            private static MessageKey _passwordStrengthMediumTooltip;
            private static MessageKey _passwordStrengthSimpleTooltip;
            private static MessageKey _passwordStrengthStrongTooltip;
            private static MessageKey _reportConcludingImageDeleteTooltip;
            private static MessageKey _reportConcludingImageLoadTooltip;
            private static MessageKey _reportImageConfirmation;
            private static MessageKey _reportImageDeleteConfirmation;
            private static MessageKey _reportImageError;
            private static MessageKey _reportPageHeaderImageDeleteTooltip;
            private static MessageKey _reportPageHeaderImageLoadTooltip;
            private static MessageKey _uiCultureResetButton;
            private static MessageKey _uiCultureResetTooltip;
            private static MessageKey _uiCultureChanged;
            private static MessageKey _confirmation;
            private static MessageKey _removeCyclerConfirmation;
            private static MessageKey _cyclerLastVerificationDateChanged;
            private static MessageKey _cyclerNameChanged;
            private static MessageKey _newCyclerAdded;
            private static MessageKey _cyclerSerialNumberChanged;
            private static MessageKey _cyclerNameDuplicate;
            private static MessageKey _cyclerNameLength;
            private static MessageKey _lastVerificationDateInFuture;
            private static MessageKey _serialNumberDuplicate;
            private static MessageKey _serialNumberLength;
            private static MessageKey _enableEmailNotificationsChanged;
            private static MessageKey _floatingNumberFormatChanged;
            private static MessageKey _numberOfDecimalsChanged;
            private static MessageKey _reportImageChanged;
            private static MessageKey _smtpServerAddressChanged;
            private static MessageKey _smtpServerPasswordChanged;
            private static MessageKey _smtpServerPortChanged;
            private static MessageKey _smtpServerUserChanged;
            private static MessageKey _refreshSettingsConfirmation;
            private static MessageKey _passwordPolicyChanged;
            private static MessageKey _passwordRenewalDaysChanged;
            
            static MessageKeys() {
                _passwordStrengthMediumTooltip = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_PasswordStrengthMedium_Tooltip_Msg, 1430021);
                _passwordStrengthSimpleTooltip = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_PasswordStrengthSimple_Tooltip_Msg, 1430020);
                _passwordStrengthStrongTooltip = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_PasswordStrengthStrong_Tooltip_Msg, 1430022);
                _reportConcludingImageDeleteTooltip = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_ReportConcludingImageDelete_Tooltip_Msg, 1430005);
                _reportConcludingImageLoadTooltip = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_ReportConcludingImageLoad_Tooltip_Msg, 1430004);
                _reportImageConfirmation = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_ReportImageConfirmation, 1430007);
                _reportImageDeleteConfirmation = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_ReportImageDeleteConfirmation, 1430008);
                _reportImageError = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_ReportImageError, 1430006);
                _reportPageHeaderImageDeleteTooltip = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_ReportPageHeaderImageDelete_Tooltip_Msg, 1430003);
                _reportPageHeaderImageLoadTooltip = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_ReportPageHeaderImageLoad_Tooltip_Msg, 1430002);
                _uiCultureResetButton = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_UICulture_Reset_btn, 1430019);
                _uiCultureResetTooltip = new MessageKey(Messages.ResourceManager, ResourceNames.ApplicationSettingsView_UICulture_Reset_Tooltip_Msg, 1430009);
                _uiCultureChanged = new MessageKey(Messages.ResourceManager, ResourceNames.AppSettings_UICulture_Changed, 1430024);
                _confirmation = new MessageKey(Messages.ResourceManager, ResourceNames.Confirmation, 1430001);
                _removeCyclerConfirmation = new MessageKey(Messages.ResourceManager, ResourceNames.CyclerManagementView_RemoveCyclerConfirmation, 1430017);
                _cyclerLastVerificationDateChanged = new MessageKey(Messages.ResourceManager, ResourceNames.CyclerRegistration_LastVerificationDate_Changed, 1430030);
                _cyclerNameChanged = new MessageKey(Messages.ResourceManager, ResourceNames.CyclerRegistration_Name_Changed, 1430031);
                _newCyclerAdded = new MessageKey(Messages.ResourceManager, ResourceNames.CyclerRegistration_NewCycler_Added, 1430032);
                _cyclerSerialNumberChanged = new MessageKey(Messages.ResourceManager, ResourceNames.CyclerRegistration_SerialNumber_Changed, 1430033);
                _cyclerNameDuplicate = new MessageKey(Messages.ResourceManager, ResourceNames.EditCycler_CyclerNameDuplicate, 1430011);
                _cyclerNameLength = new MessageKey(Messages.ResourceManager, ResourceNames.EditCycler_CyclerNameLength, 1430010);
                _lastVerificationDateInFuture = new MessageKey(Messages.ResourceManager, ResourceNames.EditCycler_LastVerificationDateInFuture, 1430016);
                _serialNumberDuplicate = new MessageKey(Messages.ResourceManager, ResourceNames.EditCycler_SerialNumberDuplicate, 1430015);
                _serialNumberLength = new MessageKey(Messages.ResourceManager, ResourceNames.EditCycler_SerialNumberLength, 1430014);
                _enableEmailNotificationsChanged = new MessageKey(Messages.ResourceManager, ResourceNames.GlobalSettings_EnableEmailNotifications_Changed, 1430034);
                _floatingNumberFormatChanged = new MessageKey(Messages.ResourceManager, ResourceNames.GlobalSettings_FloatingNumberFormat_Changed, 1430026);
                _numberOfDecimalsChanged = new MessageKey(Messages.ResourceManager, ResourceNames.GlobalSettings_NumberOfDecimals_Changed, 1430025);
                _reportImageChanged = new MessageKey(Messages.ResourceManager, ResourceNames.GlobalSettings_ReportImage_Changed, 1430029);
                _smtpServerAddressChanged = new MessageKey(Messages.ResourceManager, ResourceNames.GlobalSettings_SMTPServerAddress_Changed, 1430041);
                _smtpServerPasswordChanged = new MessageKey(Messages.ResourceManager, ResourceNames.GlobalSettings_SMTPServerPassword_Changed, 1430042);
                _smtpServerPortChanged = new MessageKey(Messages.ResourceManager, ResourceNames.GlobalSettings_SMTPServerPort_Changed, 1430043);
                _smtpServerUserChanged = new MessageKey(Messages.ResourceManager, ResourceNames.GlobalSettings_SMTPServerUser_Changed, 1430044);
                _refreshSettingsConfirmation = new MessageKey(Messages.ResourceManager, ResourceNames.SettingsViewModel_RefreshSettings_Confirmation_msg, 1430000);
                _passwordPolicyChanged = new MessageKey(Messages.ResourceManager, ResourceNames.UserManagementSettings_PasswordPolicy_Changed, 1430027);
                _passwordRenewalDaysChanged = new MessageKey(Messages.ResourceManager, ResourceNames.UserManagementSettings_PasswordRenewalDays_Changed, 1430028);
            }
            
            public static MessageKey ApplicationSettingsView_PasswordStrengthMedium_Tooltip_Msg {
                get {
                    return _passwordStrengthMediumTooltip;
                }
            }
            
            public static MessageKey ApplicationSettingsView_PasswordStrengthSimple_Tooltip_Msg {
                get {
                    return _passwordStrengthSimpleTooltip;
                }
            }
            
            public static MessageKey ApplicationSettingsView_PasswordStrengthStrong_Tooltip_Msg {
                get {
                    return _passwordStrengthStrongTooltip;
                }
            }
            
            public static MessageKey ApplicationSettingsView_ReportConcludingImageDelete_Tooltip_Msg {
                get {
                    return _reportConcludingImageDeleteTooltip;
                }
            }
            
            public static MessageKey ApplicationSettingsView_ReportConcludingImageLoad_Tooltip_Msg {
                get {
                    return _reportConcludingImageLoadTooltip;
                }
            }
            
            public static MessageKey ApplicationSettingsView_ReportImageConfirmation {
                get {
                    return _reportImageConfirmation;
                }
            }
            
            public static MessageKey ApplicationSettingsView_ReportImageDeleteConfirmation {
                get {
                    return _reportImageDeleteConfirmation;
                }
            }
            
            public static MessageKey ApplicationSettingsView_ReportImageError {
                get {
                    return _reportImageError;
                }
            }
            
            public static MessageKey ApplicationSettingsView_ReportPageHeaderImageDelete_Tooltip_Msg {
                get {
                    return _reportPageHeaderImageDeleteTooltip;
                }
            }
            
            public static MessageKey ApplicationSettingsView_ReportPageHeaderImageLoad_Tooltip_Msg {
                get {
                    return _reportPageHeaderImageLoadTooltip;
                }
            }
            
            public static MessageKey ApplicationSettingsView_UICulture_Reset_btn {
                get {
                    return _uiCultureResetButton;
                }
            }
            
            public static MessageKey ApplicationSettingsView_UICulture_Reset_Tooltip_Msg {
                get {
                    return _uiCultureResetTooltip;
                }
            }
            
            public static MessageKey AppSettings_UICulture_Changed {
                get {
                    return _uiCultureChanged;
                }
            }
            
            public static MessageKey Confirmation {
                get {
                    return _confirmation;
                }
            }
            
            public static MessageKey CyclerManagementView_RemoveCyclerConfirmation {
                get {
                    return _removeCyclerConfirmation;
                }
            }
            
            public static MessageKey CyclerRegistration_LastVerificationDate_Changed {
                get {
                    return _cyclerLastVerificationDateChanged;
                }
            }
            
            public static MessageKey CyclerRegistration_Name_Changed {
                get {
                    return _cyclerNameChanged;
                }
            }
            
            public static MessageKey CyclerRegistration_NewCycler_Added {
                get {
                    return _newCyclerAdded;
                }
            }
            
            public static MessageKey CyclerRegistration_SerialNumber_Changed {
                get {
                    return _cyclerSerialNumberChanged;
                }
            }
            
            public static MessageKey EditCycler_CyclerNameDuplicate {
                get {
                    return _cyclerNameDuplicate;
                }
            }
            
            public static MessageKey EditCycler_CyclerNameLength {
                get {
                    return _cyclerNameLength;
                }
            }
            
            public static MessageKey EditCycler_LastVerificationDateInFuture {
                get {
                    return _lastVerificationDateInFuture;
                }
            }
            
            public static MessageKey EditCycler_SerialNumberDuplicate {
                get {
                    return _serialNumberDuplicate;
                }
            }
            
            public static MessageKey EditCycler_SerialNumberLength {
                get {
                    return _serialNumberLength;
                }
            }
            
            public static MessageKey GlobalSettings_EnableEmailNotifications_Changed {
                get {
                    return _enableEmailNotificationsChanged;
                }
            }
            
            public static MessageKey GlobalSettings_FloatingNumberFormat_Changed {
                get {
                    return _floatingNumberFormatChanged;
                }
            }
            
            public static MessageKey GlobalSettings_NumberOfDecimals_Changed {
                get {
                    return _numberOfDecimalsChanged;
                }
            }
            
            public static MessageKey GlobalSettings_ReportImage_Changed {
                get {
                    return _reportImageChanged;
                }
            }
            
            public static MessageKey GlobalSettings_SMTPServerAddress_Changed {
                get {
                    return _smtpServerAddressChanged;
                }
            }
            
            public static MessageKey GlobalSettings_SMTPServerPassword_Changed {
                get {
                    return _smtpServerPasswordChanged;
                }
            }
            
            public static MessageKey GlobalSettings_SMTPServerPort_Changed {
                get {
                    return _smtpServerPortChanged;
                }
            }
            
            public static MessageKey GlobalSettings_SMTPServerUser_Changed {
                get {
                    return _smtpServerUserChanged;
                }
            }
            
            public static MessageKey SettingsViewModel_RefreshSettings_Confirmation_msg {
                get {
                    return _refreshSettingsConfirmation;
                }
            }
            
            public static MessageKey UserManagementSettings_PasswordPolicy_Changed {
                get {
                    return _passwordPolicyChanged;
                }
            }
            
            public static MessageKey UserManagementSettings_PasswordRenewalDays_Changed {
                get {
                    return _passwordRenewalDaysChanged;
                }
            }
        }
    }
}

#pragma warning restore 1591
