namespace Ralsatra.ApplicationFramework.Presentation.Resources {
    /// <summary>
    ///   Strongly typed resource class for accessing the labels of the presentation framework (Labels.resx beside this file).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Labels {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    _resourceManager = new global::System.Resources.ResourceManager("Ralsatra.ApplicationFramework.Presentation.Resources.Labels", typeof(Labels).Assembly);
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
        ///   Looks up a localized string similar to Closed
        /// </summary>
        public static string ApplicationMode_Closed {
            get { return ResourceManager.GetString(ResourceNames.ApplicationMode_Closed, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Initializing...
        /// </summary>
        public static string BusyDialog_Caption_Initialization {
            get { return ResourceManager.GetString(ResourceNames.BusyDialog_Caption_Initialization, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your password has expired. Please change it.
        /// </summary>
        public static string ChangePasswordView_HeaderExpired {
            get { return ResourceManager.GetString(ResourceNames.ChangePasswordView_HeaderExpired, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change password
        /// </summary>
        public static string ChangePasswordView_HeaderRegular {
            get { return ResourceManager.GetString(ResourceNames.ChangePasswordView_HeaderRegular, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to , 
        /// </summary>
        public static string Common_Comma_and_Space {
            get { return ResourceManager.GetString(ResourceNames.Common_Comma_and_Space, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirmation
        /// </summary>
        public static string Confirmation_lbl {
            get { return ResourceManager.GetString(ResourceNames.Confirmation_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create new folder
        /// </summary>
        public static string CreateNewFolderDialog_Caption {
            get { return ResourceManager.GetString(ResourceNames.CreateNewFolderDialog_Caption, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User deactivated
        /// </summary>
        public static string DeactivatedUserDialogCaption {
            get { return ResourceManager.GetString(ResourceNames.DeactivatedUserDialogCaption, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error
        /// </summary>
        public static string DeactivatedUserErrorCaption {
            get { return ResourceManager.GetString(ResourceNames.DeactivatedUserErrorCaption, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to *.*
        /// </summary>
        public static string Default_FileExtension {
            get { return ResourceManager.GetString(ResourceNames.Default_FileExtension, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel
        /// </summary>
        public static string DialogView_Cancel_btn {
            get { return ResourceManager.GetString(ResourceNames.DialogView_Cancel_btn, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to OK
        /// </summary>
        public static string DialogView_OK_btn {
            get { return ResourceManager.GetString(ResourceNames.DialogView_OK_btn, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add user
        /// </summary>
        public static string EditUserManagement_AddUser_lbl {
            get { return ResourceManager.GetString(ResourceNames.EditUserManagement_AddUser_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit user
        /// </summary>
        public static string EditUserManagement_EditUser_lbl {
            get { return ResourceManager.GetString(ResourceNames.EditUserManagement_EditUser_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to At least one role has to be assigned.
        /// </summary>
        public static string EditUserProfile_NoRolesAssigned_lbl {
            get { return ResourceManager.GetString(ResourceNames.EditUserProfile_NoRolesAssigned_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error
        /// </summary>
        public static string ErrorDialogCaption_lbl {
            get { return ResourceManager.GetString(ResourceNames.ErrorDialogCaption_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cannot exit at the moment
        /// </summary>
        public static string ExitApplication_CannotExitAtTheMoment_Header_lbl {
            get { return ResourceManager.GetString(ResourceNames.ExitApplication_CannotExitAtTheMoment_Header_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you really want to exit the application?
        /// </summary>
        public static string ExitApplication_ConfirmationDialog_Body_lbl {
            get { return ResourceManager.GetString(ResourceNames.ExitApplication_ConfirmationDialog_Body_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exit application
        /// </summary>
        public static string ExitApplication_ConfirmationDialog_Header_lbl {
            get { return ResourceManager.GetString(ResourceNames.ExitApplication_ConfirmationDialog_Header_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please close all open dialogs before you exit the application.
        /// </summary>
        public static string ExitApplication_PopUp_Open_ConfirmationDialog_Body_lbl {
            get { return ResourceManager.GetString(ResourceNames.ExitApplication_PopUp_Open_ConfirmationDialog_Body_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The session is locked. Please unlock the session before you exit the application.
        /// </summary>
        public static string ExitApplication_Session_Locked_ConfirmationDialog_Body_lbl {
            get { return ResourceManager.GetString(ResourceNames.ExitApplication_Session_Locked_ConfirmationDialog_Body_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Open
        /// </summary>
        public static string FileDialogView_Open_btn {
            get { return ResourceManager.GetString(ResourceNames.FileDialogView_Open_btn, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to All files (*.*)|*.*
        /// </summary>
        public static string FileDialog_NoFilter {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_NoFilter, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Overwrite file
        /// </summary>
        public static string FileDialog_OverwriteFileConfirmationHeader_lbl {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_OverwriteFileConfirmationHeader_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Information
        /// </summary>
        public static string Information_lbl {
            get { return ResourceManager.GetString(ResourceNames.Information_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Application locked ({0})
        /// </summary>
        public static string LockedSessionDialogView_Application_Locked_lbl {
            get { return ResourceManager.GetString(ResourceNames.LockedSessionDialogView_Application_Locked_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Session locked
        /// </summary>
        public static string LockedSessionTitle {
            get { return ResourceManager.GetString(ResourceNames.LockedSessionTitle, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start new session - unsaved data
        /// </summary>
        public static string NewSessionDialogView_StartNewSession_UnsavedData_lbl {
            get { return ResourceManager.GetString(ResourceNames.NewSessionDialogView_StartNewSession_UnsavedData_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start new session
        /// </summary>
        public static string NewSessionDialogView_StartNewSession_lbl {
            get { return ResourceManager.GetString(ResourceNames.NewSessionDialogView_StartNewSession_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Progress
        /// </summary>
        public static string ProgressDialog_Caption {
            get { return ResourceManager.GetString(ResourceNames.ProgressDialog_Caption, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unlock session ({0})
        /// </summary>
        public static string UnlockDialog_Header {
            get { return ResourceManager.GetString(ResourceNames.UnlockDialog_Header, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user data has been changed by another user. Please reload the user list.
        /// </summary>
        public static string UserManagement_ConcurrentAccess {
            get { return ResourceManager.GetString(ResourceNames.UserManagement_ConcurrentAccess, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Concurrent access
        /// </summary>
        public static string UserManagement_ConcurrentAccessHeader {
            get { return ResourceManager.GetString(ResourceNames.UserManagement_ConcurrentAccessHeader, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unlock request for user 
        /// </summary>
        public static string UserManagement_EmailSuject {
            get { return ResourceManager.GetString(ResourceNames.UserManagement_EmailSuject, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User management
        /// </summary>
        public static string UserManagement_Manage_lbl {
            get { return ResourceManager.GetString(ResourceNames.UserManagement_Manage_lbl, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to A user with this user ID has already been created by another user.
        /// </summary>
        public static string UserManagement_NewUserAlreadyCreated {
            get { return ResourceManager.GetString(ResourceNames.UserManagement_NewUserAlreadyCreated, _resourceCulture); }
        }

        /// <summary>
        ///   The resource names, as constants.
        /// </summary>
        public class ResourceNames {
            public const string ApplicationMode_Closed = "ApplicationMode_Closed";
            public const string BusyDialog_Caption_Initialization = "BusyDialog_Caption_Initialization";
            public const string ChangePasswordView_HeaderExpired = "ChangePasswordView_HeaderExpired";
            public const string ChangePasswordView_HeaderRegular = "ChangePasswordView_HeaderRegular";
            public const string Common_Comma_and_Space = "Common_Comma_and_Space";
            public const string Confirmation_lbl = "Confirmation_lbl";
            public const string CreateNewFolderDialog_Caption = "CreateNewFolderDialog_Caption";
            public const string DeactivatedUserDialogCaption = "DeactivatedUserDialogCaption";
            public const string DeactivatedUserErrorCaption = "DeactivatedUserErrorCaption";
            public const string Default_FileExtension = "Default_FileExtension";
            public const string DialogView_Cancel_btn = "DialogView_Cancel_btn";
            public const string DialogView_OK_btn = "DialogView_OK_btn";
            public const string EditUserManagement_AddUser_lbl = "EditUserManagement_AddUser_lbl";
            public const string EditUserManagement_EditUser_lbl = "EditUserManagement_EditUser_lbl";
            public const string EditUserProfile_NoRolesAssigned_lbl = "EditUserProfile_NoRolesAssigned_lbl";
            public const string ErrorDialogCaption_lbl = "ErrorDialogCaption_lbl";
            public const string ExitApplication_CannotExitAtTheMoment_Header_lbl = "ExitApplication_CannotExitAtTheMoment_Header_lbl";
            public const string ExitApplication_ConfirmationDialog_Body_lbl = "ExitApplication_ConfirmationDialog_Body_lbl";
            public const string ExitApplication_ConfirmationDialog_Header_lbl = "ExitApplication_ConfirmationDialog_Header_lbl";
            public const string ExitApplication_PopUp_Open_ConfirmationDialog_Body_lbl = "ExitApplication_PopUp_Open_ConfirmationDialog_Body_lbl";
            public const string ExitApplication_Session_Locked_ConfirmationDialog_Body_lbl = "ExitApplication_Session_Locked_ConfirmationDialog_Body_lbl";
            public const string FileDialogView_Open_btn = "FileDialogView_Open_btn";
            public const string FileDialog_NoFilter = "FileDialog_NoFilter";
            public const string FileDialog_OverwriteFileConfirmationHeader_lbl = "FileDialog_OverwriteFileConfirmationHeader_lbl";
            public const string Information_lbl = "Information_lbl";
            public const string LockedSessionDialogView_Application_Locked_lbl = "LockedSessionDialogView_Application_Locked_lbl";
            public const string LockedSessionTitle = "LockedSessionTitle";
            public const string NewSessionDialogView_StartNewSession_UnsavedData_lbl = "NewSessionDialogView_StartNewSession_UnsavedData_lbl";
            public const string NewSessionDialogView_StartNewSession_lbl = "NewSessionDialogView_StartNewSession_lbl";
            public const string ProgressDialog_Caption = "ProgressDialog_Caption";
            public const string UnlockDialog_Header = "UnlockDialog_Header";
            public const string UserManagement_ConcurrentAccess = "UserManagement_ConcurrentAccess";
            public const string UserManagement_ConcurrentAccessHeader = "UserManagement_ConcurrentAccessHeader";
            public const string UserManagement_EmailSuject = "UserManagement_EmailSuject";
            public const string UserManagement_Manage_lbl = "UserManagement_Manage_lbl";
            public const string UserManagement_NewUserAlreadyCreated = "UserManagement_NewUserAlreadyCreated";
        }

        /// <summary>
        ///   Strongly typed class with Ralsatra.ApplicationFramework.Internationalization.MessageKey exposed as static properties.
        /// </summary>
        public class MessageKeys {
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ApplicationMode_Closed = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ApplicationMode_Closed, 1210000);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey BusyDialog_Caption_Initialization = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.BusyDialog_Caption_Initialization, 1210001);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePasswordView_HeaderExpired = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ChangePasswordView_HeaderExpired, 1210002);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePasswordView_HeaderRegular = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ChangePasswordView_HeaderRegular, 1210003);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Common_Comma_and_Space = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Common_Comma_and_Space, 1210004);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Confirmation_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Confirmation_lbl, 1210005);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey CreateNewFolderDialog_Caption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.CreateNewFolderDialog_Caption, 1210006);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey DeactivatedUserDialogCaption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.DeactivatedUserDialogCaption, 1210007);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey DeactivatedUserErrorCaption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.DeactivatedUserErrorCaption, 1210008);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Default_FileExtension = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Default_FileExtension, 1210009);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey DialogView_Cancel_btn = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.DialogView_Cancel_btn, 1210010);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey DialogView_OK_btn = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.DialogView_OK_btn, 1210011);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_AddUser_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.EditUserManagement_AddUser_lbl, 1210012);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_EditUser_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.EditUserManagement_EditUser_lbl, 1210013);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserProfile_NoRolesAssigned_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.EditUserProfile_NoRolesAssigned_lbl, 1210014);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ErrorDialogCaption_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ErrorDialogCaption_lbl, 1210015);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ExitApplication_CannotExitAtTheMoment_Header_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExitApplication_CannotExitAtTheMoment_Header_lbl, 1210016);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ExitApplication_ConfirmationDialog_Body_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExitApplication_ConfirmationDialog_Body_lbl, 1210017);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ExitApplication_ConfirmationDialog_Header_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExitApplication_ConfirmationDialog_Header_lbl, 1210018);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ExitApplication_PopUp_Open_ConfirmationDialog_Body_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExitApplication_PopUp_Open_ConfirmationDialog_Body_lbl, 1210019);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ExitApplication_Session_Locked_ConfirmationDialog_Body_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExitApplication_Session_Locked_ConfirmationDialog_Body_lbl, 1210020);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialogView_Open_btn = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.FileDialogView_Open_btn, 1210021);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_NoFilter = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.FileDialog_NoFilter, 1210022);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_OverwriteFileConfirmationHeader_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.FileDialog_OverwriteFileConfirmationHeader_lbl, 1210023);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Information_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Information_lbl, 1210024);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey LockedSessionDialogView_Application_Locked_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.LockedSessionDialogView_Application_Locked_lbl, 1210025);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey LockedSessionTitle = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.LockedSessionTitle, 1210026);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSessionDialogView_StartNewSession_UnsavedData_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.NewSessionDialogView_StartNewSession_UnsavedData_lbl, 1210027);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSessionDialogView_StartNewSession_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.NewSessionDialogView_StartNewSession_lbl, 1210028);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ProgressDialog_Caption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ProgressDialog_Caption, 1210029);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UnlockDialog_Header = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.UnlockDialog_Header, 1210030);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_ConcurrentAccess = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.UserManagement_ConcurrentAccess, 1210031);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_ConcurrentAccessHeader = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.UserManagement_ConcurrentAccessHeader, 1210032);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_EmailSuject = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.UserManagement_EmailSuject, 1210033);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_Manage_lbl = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.UserManagement_Manage_lbl, 1210034);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_NewUserAlreadyCreated = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.UserManagement_NewUserAlreadyCreated, 1210035);
        }
    }
}
