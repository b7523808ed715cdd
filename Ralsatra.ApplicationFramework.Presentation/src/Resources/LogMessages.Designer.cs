namespace Ralsatra.ApplicationFramework.Presentation.Resources {
    /// <summary>
    ///   Strongly typed resource class for accessing the log messages of the presentation framework (LogMessages.resx beside this file).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LogMessages {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    _resourceManager = new global::System.Resources.ResourceManager("Ralsatra.ApplicationFramework.Presentation.Resources.LogMessages", typeof(LogMessages).Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture for all lookups through this class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to Authentication: user entered password too many times ({0}).
        /// </summary>
        public static string Authentication_UserEnteredPasswordTooManyTimes_adt {
            get { return ResourceManager.GetString(ResourceNames.Authentication_UserEnteredPasswordTooManyTimes_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change password: invalid old password ({0}).
        /// </summary>
        public static string ChangePassword_InvalidOldPassword_adt {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_InvalidOldPassword_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change password: new password already used ({0}).
        /// </summary>
        public static string ChangePassword_NewPasswordAlreadyUsed_adt {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewPasswordAlreadyUsed_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change password: old password wrong too many times ({0}).
        /// </summary>
        public static string ChangePassword_OldPasswordWrongTooManyTimes_adt {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_OldPasswordWrongTooManyTimes_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change password: success ({0}).
        /// </summary>
        public static string ChangePassword_Success_adt {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_Success_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change password: user deactivated ({0}).
        /// </summary>
        public static string ChangePassword_UserDeactivated_adt {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_UserDeactivated_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit user profile: new user created ({0}, {1}).
        /// </summary>
        public static string EditUserProfile_NewUserCreated_adt {
            get { return ResourceManager.GetString(ResourceNames.EditUserProfile_NewUserCreated_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit user profile: password changed ({0}).
        /// </summary>
        public static string EditUserProfile_PasswordChanged_adt {
            get { return ResourceManager.GetString(ResourceNames.EditUserProfile_PasswordChanged_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit user profile: update profile details ({0}).
        /// </summary>
        public static string EditUserProfile_UpdateProfileDetails_adt {
            get { return ResourceManager.GetString(ResourceNames.EditUserProfile_UpdateProfileDetails_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit user profile: update roles ({0}, {1}).
        /// </summary>
        public static string EditUserProfile_UpdateRoles_adt {
            get { return ResourceManager.GetString(ResourceNames.EditUserProfile_UpdateRoles_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit user profile: user profile activated ({0}).
        /// </summary>
        public static string EditUserProfile_UserProfileActivated_adt {
            get { return ResourceManager.GetString(ResourceNames.EditUserProfile_UserProfileActivated_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit user profile: user profile deactivated ({0}).
        /// </summary>
        public static string EditUserProfile_UserProfileDeactivated_adt {
            get { return ResourceManager.GetString(ResourceNames.EditUserProfile_UserProfileDeactivated_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to File dialog: selected path ({0}).
        /// </summary>
        public static string FileDialog_SelectedPath_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_SelectedPath_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mitavik view base: view is invisible message ({0}).
        /// </summary>
        public static string MitavikViewBase_ViewIsInvisibleMessage {
            get { return ResourceManager.GetString(ResourceNames.MitavikViewBase_ViewIsInvisibleMessage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mitavik view base: view is visible message ({0}).
        /// </summary>
        public static string MitavikViewBase_ViewIsVisibleMessage {
            get { return ResourceManager.GetString(ResourceNames.MitavikViewBase_ViewIsVisibleMessage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mitavik view base: view loaded message ({0}).
        /// </summary>
        public static string MitavikViewBase_ViewLoadedMessage {
            get { return ResourceManager.GetString(ResourceNames.MitavikViewBase_ViewLoadedMessage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mitavik view base: view unloaded message ({0}).
        /// </summary>
        public static string MitavikViewBase_ViewUnloadedMessage {
            get { return ResourceManager.GetString(ResourceNames.MitavikViewBase_ViewUnloadedMessage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to New session: invalid credentials ({0}).
        /// </summary>
        public static string NewSession_InvalidCredentials_adt {
            get { return ResourceManager.GetString(ResourceNames.NewSession_InvalidCredentials_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to New session: no roles assigned ({0}).
        /// </summary>
        public static string NewSession_NoRolesAssigned_adt {
            get { return ResourceManager.GetString(ResourceNames.NewSession_NoRolesAssigned_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to New session: success ({0}, {1}).
        /// </summary>
        public static string NewSession_Success_adt {
            get { return ResourceManager.GetString(ResourceNames.NewSession_Success_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to New session: user deactivated ({0}).
        /// </summary>
        public static string NewSession_UserDeactivated_adt {
            get { return ResourceManager.GetString(ResourceNames.NewSession_UserDeactivated_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Session: logoff ({0}).
        /// </summary>
        public static string Session_Logoff_adt {
            get { return ResourceManager.GetString(ResourceNames.Session_Logoff_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User changed {0} of {1} to {2}.
        /// </summary>
        public static string TextBoxValueChangedByUserLogMessage {
            get { return ResourceManager.GetString(ResourceNames.TextBoxValueChangedByUserLogMessage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unlock session: invalid password ({0}).
        /// </summary>
        public static string UnlockSession_InvalidPassword_adt {
            get { return ResourceManager.GetString(ResourceNames.UnlockSession_InvalidPassword_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unlock session: unlock success ({0}).
        /// </summary>
        public static string UnlockSession_UnlockSuccess_adt {
            get { return ResourceManager.GetString(ResourceNames.UnlockSession_UnlockSuccess_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unlock session: user deactivated ({0}).
        /// </summary>
        public static string UnlockSession_UserDeactivated_adt {
            get { return ResourceManager.GetString(ResourceNames.UnlockSession_UserDeactivated_adt, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to View model {0} is in state {1}.
        /// </summary>
        public static string ViewModelStateLogMessage {
            get { return ResourceManager.GetString(ResourceNames.ViewModelStateLogMessage, _resourceCulture); }
        }

        /// <summary>
        ///   The resource names, as constants.
        /// </summary>
        public class ResourceNames {
            public const string Authentication_UserEnteredPasswordTooManyTimes_adt = "Authentication_UserEnteredPasswordTooManyTimes_adt";
            public const string ChangePassword_InvalidOldPassword_adt = "ChangePassword_InvalidOldPassword_adt";
            public const string ChangePassword_NewPasswordAlreadyUsed_adt = "ChangePassword_NewPasswordAlreadyUsed_adt";
            public const string ChangePassword_OldPasswordWrongTooManyTimes_adt = "ChangePassword_OldPasswordWrongTooManyTimes_adt";
            public const string ChangePassword_Success_adt = "ChangePassword_Success_adt";
            public const string ChangePassword_UserDeactivated_adt = "ChangePassword_UserDeactivated_adt";
            public const string EditUserProfile_NewUserCreated_adt = "EditUserProfile_NewUserCreated_adt";
            public const string EditUserProfile_PasswordChanged_adt = "EditUserProfile_PasswordChanged_adt";
            public const string EditUserProfile_UpdateProfileDetails_adt = "EditUserProfile_UpdateProfileDetails_adt";
            public const string EditUserProfile_UpdateRoles_adt = "EditUserProfile_UpdateRoles_adt";
            public const string EditUserProfile_UserProfileActivated_adt = "EditUserProfile_UserProfileActivated_adt";
            public const string EditUserProfile_UserProfileDeactivated_adt = "EditUserProfile_UserProfileDeactivated_adt";
            public const string FileDialog_SelectedPath_msg = "FileDialog_SelectedPath_msg";
            public const string MitavikViewBase_ViewIsInvisibleMessage = "MitavikViewBase_ViewIsInvisibleMessage";
            public const string MitavikViewBase_ViewIsVisibleMessage = "MitavikViewBase_ViewIsVisibleMessage";
            public const string MitavikViewBase_ViewLoadedMessage = "MitavikViewBase_ViewLoadedMessage";
            public const string MitavikViewBase_ViewUnloadedMessage = "MitavikViewBase_ViewUnloadedMessage";
            public const string NewSession_InvalidCredentials_adt = "NewSession_InvalidCredentials_adt";
            public const string NewSession_NoRolesAssigned_adt = "NewSession_NoRolesAssigned_adt";
            public const string NewSession_Success_adt = "NewSession_Success_adt";
            public const string NewSession_UserDeactivated_adt = "NewSession_UserDeactivated_adt";
            public const string Session_Logoff_adt = "Session_Logoff_adt";
            public const string TextBoxValueChangedByUserLogMessage = "TextBoxValueChangedByUserLogMessage";
            public const string UnlockSession_InvalidPassword_adt = "UnlockSession_InvalidPassword_adt";
            public const string UnlockSession_UnlockSuccess_adt = "UnlockSession_UnlockSuccess_adt";
            public const string UnlockSession_UserDeactivated_adt = "UnlockSession_UserDeactivated_adt";
            public const string ViewModelStateLogMessage = "ViewModelStateLogMessage";
        }

        /// <summary>
        ///   Strongly typed class with Ralsatra.ApplicationFramework.Internationalization.MessageKey exposed as static properties.
        /// </summary>
        public class MessageKeys {
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Authentication_UserEnteredPasswordTooManyTimes_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.Authentication_UserEnteredPasswordTooManyTimes_adt, 1250000);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_InvalidOldPassword_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.ChangePassword_InvalidOldPassword_adt, 1250001);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewPasswordAlreadyUsed_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.ChangePassword_NewPasswordAlreadyUsed_adt, 1250002);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_OldPasswordWrongTooManyTimes_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.ChangePassword_OldPasswordWrongTooManyTimes_adt, 1250003);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_Success_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.ChangePassword_Success_adt, 1250004);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_UserDeactivated_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.ChangePassword_UserDeactivated_adt, 1250005);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserProfile_NewUserCreated_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EditUserProfile_NewUserCreated_adt, 1250006);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserProfile_PasswordChanged_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EditUserProfile_PasswordChanged_adt, 1250007);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserProfile_UpdateProfileDetails_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EditUserProfile_UpdateProfileDetails_adt, 1250008);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserProfile_UpdateRoles_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EditUserProfile_UpdateRoles_adt, 1250009);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserProfile_UserProfileActivated_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EditUserProfile_UserProfileActivated_adt, 1250010);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserProfile_UserProfileDeactivated_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.EditUserProfile_UserProfileDeactivated_adt, 1250011);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_SelectedPath_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.FileDialog_SelectedPath_msg, 1250012);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey MitavikViewBase_ViewIsInvisibleMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.MitavikViewBase_ViewIsInvisibleMessage, 1250013);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey MitavikViewBase_ViewIsVisibleMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.MitavikViewBase_ViewIsVisibleMessage, 1250014);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey MitavikViewBase_ViewLoadedMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.MitavikViewBase_ViewLoadedMessage, 1250015);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey MitavikViewBase_ViewUnloadedMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.MitavikViewBase_ViewUnloadedMessage, 1250016);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSession_InvalidCredentials_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.NewSession_InvalidCredentials_adt, 1250017);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSession_NoRolesAssigned_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.NewSession_NoRolesAssigned_adt, 1250018);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSession_Success_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.NewSession_Success_adt, 1250019);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSession_UserDeactivated_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.NewSession_UserDeactivated_adt, 1250020);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Session_Logoff_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.Session_Logoff_adt, 1250021);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey TextBoxValueChangedByUserLogMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.TextBoxValueChangedByUserLogMessage, 1250022);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UnlockSession_InvalidPassword_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.UnlockSession_InvalidPassword_adt, 1250023);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UnlockSession_UnlockSuccess_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.UnlockSession_UnlockSuccess_adt, 1250024);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UnlockSession_UserDeactivated_adt = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.UnlockSession_UserDeactivated_adt, 1250025);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ViewModelStateLogMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(LogMessages.ResourceManager, ResourceNames.ViewModelStateLogMessage, 1250026);
        }
    }
}
