namespace Ralsatra.ApplicationFramework.Presentation.Resources {
    /// <summary>
    ///   Strongly typed resource class for accessing the messages of the presentation framework (Messages.resx beside this file).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Messages {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    _resourceManager = new global::System.Resources.ResourceManager("Ralsatra.ApplicationFramework.Presentation.Resources.Messages", typeof(Messages).Assembly);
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
        ///   Looks up a localized string similar to Dialog
        /// </summary>
        public static string BasicNonModalDialog_DisplayName {
            get { return ResourceManager.GetString(ResourceNames.BasicNonModalDialog_DisplayName, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to any characters
        /// </summary>
        public static string ChangePassword_NewNoPasswordTooWeak {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewNoPasswordTooWeak, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new password is too weak. It must contain {0}.
        /// </summary>
        public static string ChangePassword_NewPasswordTooWeak {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewPasswordTooWeak, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to at least 6 characters with letters and digits
        /// </summary>
        public static string ChangePassword_NewSofterPasswordTooWeak {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewSofterPasswordTooWeak, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to at least 8 characters with upper case and lower case letters, digits and special characters
        /// </summary>
        public static string ChangePassword_NewStrongPasswordTooWeak {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewStrongPasswordTooWeak, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Password changed
        /// </summary>
        public static string ChangePassword_Successful_Caption {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_Successful_Caption, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password has been changed successfully.
        /// </summary>
        public static string ChangePassword_Successful_Message {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_Successful_Message, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The old password is wrong.
        /// </summary>
        public static string ChangePassword_WrongPassword {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_WrongPassword, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrong password
        /// </summary>
        public static string ChangePassword_WrongPassword_Caption {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_WrongPassword_Caption, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user account is deactivated. An unlock file can be requested by e-mail.
        /// </summary>
        public static string DeactivatedUser_UnlockFile_Available_Message {
            get { return ResourceManager.GetString(ResourceNames.DeactivatedUser_UnlockFile_Available_Message, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User {0} activated user {1}.
        /// </summary>
        public static string EditUser_AdminActivateUser {
            get { return ResourceManager.GetString(ResourceNames.EditUser_AdminActivateUser, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User {0} assigned role {2} to user {1}.
        /// </summary>
        public static string EditUser_AdminAssignedRole {
            get { return ResourceManager.GetString(ResourceNames.EditUser_AdminAssignedRole, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User {0} deactivated user {1}.
        /// </summary>
        public static string EditUser_AdminDeacivatedUser {
            get { return ResourceManager.GetString(ResourceNames.EditUser_AdminDeacivatedUser, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User {0} removed role {2} from user {1}.
        /// </summary>
        public static string EditUser_AdminUnassignedRole {
            get { return ResourceManager.GetString(ResourceNames.EditUser_AdminUnassignedRole, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User {0} changed the password of user {1}.
        /// </summary>
        public static string EditUser_AdminchangedPass {
            get { return ResourceManager.GetString(ResourceNames.EditUser_AdminchangedPass, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password has been changed successfully.
        /// </summary>
        public static string EditUser_ChangePassword_Successful {
            get { return ResourceManager.GetString(ResourceNames.EditUser_ChangePassword_Successful, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Password changed
        /// </summary>
        public static string EditUser_ChangePassword_Successful_Caption {
            get { return ResourceManager.GetString(ResourceNames.EditUser_ChangePassword_Successful_Caption, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User {0} created user {1}.
        /// </summary>
        public static string EditUser_CreateNewUser {
            get { return ResourceManager.GetString(ResourceNames.EditUser_CreateNewUser, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The unlock request could not be sent.
        /// </summary>
        public static string EmailRequestFailed_msg {
            get { return ResourceManager.GetString(ResourceNames.EmailRequestFailed_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The unlock request has been sent to {0}.
        /// </summary>
        public static string EmailRequestSent_msg {
            get { return ResourceManager.GetString(ResourceNames.EmailRequestSent_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Application ID: {0} User: {1} Date: {2} E-mail: {3} Please find the unlock file attached.
        /// </summary>
        public static string Email_Body_msg {
            get { return ResourceManager.GetString(ResourceNames.Email_Body_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The application has been locked by user {0}.
        /// </summary>
        public static string LockApplication_Info_msg {
            get { return ResourceManager.GetString(ResourceNames.LockApplication_Info_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user account is deactivated.
        /// </summary>
        public static string Login_AccountDeactivated {
            get { return ResourceManager.GetString(ResourceNames.Login_AccountDeactivated, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Login error
        /// </summary>
        public static string Login_ErrorCaption {
            get { return ResourceManager.GetString(ResourceNames.Login_ErrorCaption, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to A wrong password has been entered too many times. The user account is deactivated.
        /// </summary>
        public static string Login_WrongPasswordEnteredTooManyTimes {
            get { return ResourceManager.GetString(ResourceNames.Login_WrongPasswordEnteredTooManyTimes, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to A wrong password has been entered too many times. The user account is deactivated.
        /// </summary>
        public static string NewSession_PasswordWrongTooManyTimes {
            get { return ResourceManager.GetString(ResourceNames.NewSession_PasswordWrongTooManyTimes, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please enter user name and password to start a new session.
        /// </summary>
        public static string NewSession_StartNewSession {
            get { return ResourceManager.GetString(ResourceNames.NewSession_StartNewSession, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User {0} has unsaved data. Starting a new session discards the unsaved data.
        /// </summary>
        public static string NewSession_UnsavedData_Information {
            get { return ResourceManager.GetString(ResourceNames.NewSession_UnsavedData_Information, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file {0} already exists. Do you want to overwrite it?
        /// </summary>
        public static string SaveFileDialog_OverwriteFile_msg {
            get { return ResourceManager.GetString(ResourceNames.SaveFileDialog_OverwriteFile_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unsaved data
        /// </summary>
        public static string UnsavedDataDialogView_DisplayName {
            get { return ResourceManager.GetString(ResourceNames.UnsavedDataDialogView_DisplayName, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The following items have unsaved changes. Exiting discards them.
        /// </summary>
        public static string UnsavedDataDialogView_Exit_ErrorMessage {
            get { return ResourceManager.GetString(ResourceNames.UnsavedDataDialogView_Exit_ErrorMessage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The following items have unsaved changes. Please save them before you lock the session.
        /// </summary>
        public static string UnsavedDataDialogView_Lock_ErrorMessage {
            get { return ResourceManager.GetString(ResourceNames.UnsavedDataDialogView_Lock_ErrorMessage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The following items have unsaved changes. Logging off discards them.
        /// </summary>
        public static string UnsavedDataDialogView_Logout_ErrorMessage {
            get { return ResourceManager.GetString(ResourceNames.UnsavedDataDialogView_Logout_ErrorMessage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete the selected user?
        /// </summary>
        public static string UserManagement_DeleteConfirmation_msg {
            get { return ResourceManager.GetString(ResourceNames.UserManagement_DeleteConfirmation_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user could not be deleted.
        /// </summary>
        public static string UserManagement_DeleteFailed_msg {
            get { return ResourceManager.GetString(ResourceNames.UserManagement_DeleteFailed_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password must have at least 6 characters with letters and digits.
        /// </summary>
        public static string Validation_BasicPasswordPolicy_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_BasicPasswordPolicy_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password confirmation does not match the password.
        /// </summary>
        public static string Validation_ConfirmPass_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_ConfirmPass_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to An e-mail address is required for administrators.
        /// </summary>
        public static string Validation_EmailAddressForAdmin_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_EmailAddressForAdmin_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The e-mail address is not valid.
        /// </summary>
        public static string Validation_EmailAddress_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_EmailAddress_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to First name and last name must not be empty.
        /// </summary>
        public static string Validation_FirstNameAndLastNameError_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_FirstNameAndLastNameError_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The first name must not be empty.
        /// </summary>
        public static string Validation_FirstName_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_FirstName_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The initial password must not be empty.
        /// </summary>
        public static string Validation_InitialPass_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_InitialPass_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The last name must not be empty.
        /// </summary>
        public static string Validation_LastName_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_LastName_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to At least one role has to be assigned.
        /// </summary>
        public static string Validation_NoRoleAssigned_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_NoRoleAssigned_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password must not be the user ID.
        /// </summary>
        public static string Validation_PassExistAsUserId_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_PassExistAsUserId_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password is too short or too long.
        /// </summary>
        public static string Validation_PasswordLength_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_PasswordLength_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password must have at least 8 characters with upper case and lower case letters, digits and special characters.
        /// </summary>
        public static string Validation_StrongPasswordPolicy_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_StrongPasswordPolicy_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user ID must not consist of white spaces only.
        /// </summary>
        public static string Validation_UserIdEmptySpaces_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_UserIdEmptySpaces_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user ID contains invalid characters.
        /// </summary>
        public static string Validation_UserIdError_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_UserIdError_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user ID already exists.
        /// </summary>
        public static string Validation_UserIdExist_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_UserIdExist_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user ID must not contain any of the characters \ / : * ? &quot; &lt; &gt; | ,
        /// </summary>
        public static string Validation_UserIdIllegalCharacters_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_UserIdIllegalCharacters_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user ID must not start with a backslash.
        /// </summary>
        public static string Validation_UserIdStartsWithBackslash_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_UserIdStartsWithBackslash_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user ID must have 1 to 40 characters.
        /// </summary>
        public static string Validation_UserId_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_UserId_msg, _resourceCulture); }
        }

        /// <summary>
        ///   The resource names, as constants.
        /// </summary>
        public class ResourceNames {
            public const string BasicNonModalDialog_DisplayName = "BasicNonModalDialog_DisplayName";
            public const string ChangePassword_NewNoPasswordTooWeak = "ChangePassword_NewNoPasswordTooWeak";
            public const string ChangePassword_NewPasswordTooWeak = "ChangePassword_NewPasswordTooWeak";
            public const string ChangePassword_NewSofterPasswordTooWeak = "ChangePassword_NewSofterPasswordTooWeak";
            public const string ChangePassword_NewStrongPasswordTooWeak = "ChangePassword_NewStrongPasswordTooWeak";
            public const string ChangePassword_Successful_Caption = "ChangePassword_Successful_Caption";
            public const string ChangePassword_Successful_Message = "ChangePassword_Successful_Message";
            public const string ChangePassword_WrongPassword = "ChangePassword_WrongPassword";
            public const string ChangePassword_WrongPassword_Caption = "ChangePassword_WrongPassword_Caption";
            public const string DeactivatedUser_UnlockFile_Available_Message = "DeactivatedUser_UnlockFile_Available_Message";
            public const string EditUser_AdminActivateUser = "EditUser_AdminActivateUser";
            public const string EditUser_AdminAssignedRole = "EditUser_AdminAssignedRole";
            public const string EditUser_AdminDeacivatedUser = "EditUser_AdminDeacivatedUser";
            public const string EditUser_AdminUnassignedRole = "EditUser_AdminUnassignedRole";
            public const string EditUser_AdminchangedPass = "EditUser_AdminchangedPass";
            public const string EditUser_ChangePassword_Successful = "EditUser_ChangePassword_Successful";
            public const string EditUser_ChangePassword_Successful_Caption = "EditUser_ChangePassword_Successful_Caption";
            public const string EditUser_CreateNewUser = "EditUser_CreateNewUser";
            public const string EmailRequestFailed_msg = "EmailRequestFailed_msg";
            public const string EmailRequestSent_msg = "EmailRequestSent_msg";
            public const string Email_Body_msg = "Email_Body_msg";
            public const string LockApplication_Info_msg = "LockApplication_Info_msg";
            public const string Login_AccountDeactivated = "Login_AccountDeactivated";
            public const string Login_ErrorCaption = "Login_ErrorCaption";
            public const string Login_WrongPasswordEnteredTooManyTimes = "Login_WrongPasswordEnteredTooManyTimes";
            public const string NewSession_PasswordWrongTooManyTimes = "NewSession_PasswordWrongTooManyTimes";
            public const string NewSession_StartNewSession = "NewSession_StartNewSession";
            public const string NewSession_UnsavedData_Information = "NewSession_UnsavedData_Information";
            public const string SaveFileDialog_OverwriteFile_msg = "SaveFileDialog_OverwriteFile_msg";
            public const string UnsavedDataDialogView_DisplayName = "UnsavedDataDialogView_DisplayName";
            public const string UnsavedDataDialogView_Exit_ErrorMessage = "UnsavedDataDialogView_Exit_ErrorMessage";
            public const string UnsavedDataDialogView_Lock_ErrorMessage = "UnsavedDataDialogView_Lock_ErrorMessage";
            public const string UnsavedDataDialogView_Logout_ErrorMessage = "UnsavedDataDialogView_Logout_ErrorMessage";
            public const string UserManagement_DeleteConfirmation_msg = "UserManagement_DeleteConfirmation_msg";
            public const string UserManagement_DeleteFailed_msg = "UserManagement_DeleteFailed_msg";
            public const string Validation_BasicPasswordPolicy_msg = "Validation_BasicPasswordPolicy_msg";
            public const string Validation_ConfirmPass_msg = "Validation_ConfirmPass_msg";
            public const string Validation_EmailAddressForAdmin_msg = "Validation_EmailAddressForAdmin_msg";
            public const string Validation_EmailAddress_msg = "Validation_EmailAddress_msg";
            public const string Validation_FirstNameAndLastNameError_msg = "Validation_FirstNameAndLastNameError_msg";
            public const string Validation_FirstName_msg = "Validation_FirstName_msg";
            public const string Validation_InitialPass_msg = "Validation_InitialPass_msg";
            public const string Validation_LastName_msg = "Validation_LastName_msg";
            public const string Validation_NoRoleAssigned_msg = "Validation_NoRoleAssigned_msg";
            public const string Validation_PassExistAsUserId_msg = "Validation_PassExistAsUserId_msg";
            public const string Validation_PasswordLength_msg = "Validation_PasswordLength_msg";
            public const string Validation_StrongPasswordPolicy_msg = "Validation_StrongPasswordPolicy_msg";
            public const string Validation_UserIdEmptySpaces_msg = "Validation_UserIdEmptySpaces_msg";
            public const string Validation_UserIdError_msg = "Validation_UserIdError_msg";
            public const string Validation_UserIdExist_msg = "Validation_UserIdExist_msg";
            public const string Validation_UserIdIllegalCharacters_msg = "Validation_UserIdIllegalCharacters_msg";
            public const string Validation_UserIdStartsWithBackslash_msg = "Validation_UserIdStartsWithBackslash_msg";
            public const string Validation_UserId_msg = "Validation_UserId_msg";
        }

        /// <summary>
        ///   Strongly typed class with Ralsatra.ApplicationFramework.Internationalization.MessageKey exposed as static properties.
        /// </summary>
        public class MessageKeys {
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey BasicNonModalDialog_DisplayName = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.BasicNonModalDialog_DisplayName, 1220000);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewNoPasswordTooWeak = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ChangePassword_NewNoPasswordTooWeak, 1220001);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewPasswordTooWeak = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ChangePassword_NewPasswordTooWeak, 1220002);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewSofterPasswordTooWeak = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ChangePassword_NewSofterPasswordTooWeak, 1220003);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewStrongPasswordTooWeak = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ChangePassword_NewStrongPasswordTooWeak, 1220004);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_Successful_Caption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ChangePassword_Successful_Caption, 1220005);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_Successful_Message = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ChangePassword_Successful_Message, 1220006);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_WrongPassword = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ChangePassword_WrongPassword, 1220007);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_WrongPassword_Caption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ChangePassword_WrongPassword_Caption, 1220008);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey DeactivatedUser_UnlockFile_Available_Message = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.DeactivatedUser_UnlockFile_Available_Message, 1220009);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUser_AdminActivateUser = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EditUser_AdminActivateUser, 1220010);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUser_AdminAssignedRole = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EditUser_AdminAssignedRole, 1220011);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUser_AdminDeacivatedUser = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EditUser_AdminDeacivatedUser, 1220012);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUser_AdminUnassignedRole = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EditUser_AdminUnassignedRole, 1220013);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUser_AdminchangedPass = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EditUser_AdminchangedPass, 1220014);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUser_ChangePassword_Successful = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EditUser_ChangePassword_Successful, 1220015);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUser_ChangePassword_Successful_Caption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EditUser_ChangePassword_Successful_Caption, 1220016);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUser_CreateNewUser = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EditUser_CreateNewUser, 1220017);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EmailRequestFailed_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EmailRequestFailed_msg, 1220018);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EmailRequestSent_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.EmailRequestSent_msg, 1220019);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Email_Body_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Email_Body_msg, 1220020);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey LockApplication_Info_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.LockApplication_Info_msg, 1220021);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Login_AccountDeactivated = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Login_AccountDeactivated, 1220022);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Login_ErrorCaption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Login_ErrorCaption, 1220023);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Login_WrongPasswordEnteredTooManyTimes = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Login_WrongPasswordEnteredTooManyTimes, 1220024);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSession_PasswordWrongTooManyTimes = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.NewSession_PasswordWrongTooManyTimes, 1220025);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSession_StartNewSession = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.NewSession_StartNewSession, 1220026);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSession_UnsavedData_Information = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.NewSession_UnsavedData_Information, 1220027);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveFileDialog_OverwriteFile_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SaveFileDialog_OverwriteFile_msg, 1220028);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UnsavedDataDialogView_DisplayName = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.UnsavedDataDialogView_DisplayName, 1220029);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UnsavedDataDialogView_Exit_ErrorMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.UnsavedDataDialogView_Exit_ErrorMessage, 1220030);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UnsavedDataDialogView_Lock_ErrorMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.UnsavedDataDialogView_Lock_ErrorMessage, 1220031);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UnsavedDataDialogView_Logout_ErrorMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.UnsavedDataDialogView_Logout_ErrorMessage, 1220032);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_DeleteConfirmation_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.UserManagement_DeleteConfirmation_msg, 1220033);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_DeleteFailed_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.UserManagement_DeleteFailed_msg, 1220034);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_BasicPasswordPolicy_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_BasicPasswordPolicy_msg, 1220035);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_ConfirmPass_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_ConfirmPass_msg, 1220036);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_EmailAddressForAdmin_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_EmailAddressForAdmin_msg, 1220037);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_EmailAddress_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_EmailAddress_msg, 1220038);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_FirstNameAndLastNameError_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_FirstNameAndLastNameError_msg, 1220039);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_FirstName_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_FirstName_msg, 1220040);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_InitialPass_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_InitialPass_msg, 1220041);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_LastName_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_LastName_msg, 1220042);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_NoRoleAssigned_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_NoRoleAssigned_msg, 1220043);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_PassExistAsUserId_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_PassExistAsUserId_msg, 1220044);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_PasswordLength_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_PasswordLength_msg, 1220045);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_StrongPasswordPolicy_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_StrongPasswordPolicy_msg, 1220046);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdEmptySpaces_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_UserIdEmptySpaces_msg, 1220047);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdError_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_UserIdError_msg, 1220048);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdExist_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_UserIdExist_msg, 1220049);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdIllegalCharacters_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_UserIdIllegalCharacters_msg, 1220050);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdStartsWithBackslash_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_UserIdStartsWithBackslash_msg, 1220051);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserId_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Validation_UserId_msg, 1220052);
        }
    }
}
