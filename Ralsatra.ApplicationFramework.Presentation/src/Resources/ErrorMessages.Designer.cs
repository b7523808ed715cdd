namespace Ralsatra.ApplicationFramework.Presentation.Resources {
    /// <summary>
    ///   Strongly typed resource class for accessing the error messages of the presentation framework (ErrorMessages.resx beside this file).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ErrorMessages {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    _resourceManager = new global::System.Resources.ResourceManager("Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages", typeof(ErrorMessages).Assembly);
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
        ///   Looks up a localized string similar to The new password and its confirmation do not match.
        /// </summary>
        public static string ChangePassword_NewPasswordAndConfirmationMismatch {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewPasswordAndConfirmationMismatch, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new password must differ from the old password.
        /// </summary>
        public static string ChangePassword_NewPasswordAndOldMatch {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewPasswordAndOldMatch, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password confirmation must not be empty.
        /// </summary>
        public static string ChangePassword_NewPasswordConfIsEmpty {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewPasswordConfIsEmpty, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new password must not be empty.
        /// </summary>
        public static string ChangePassword_NewPasswordIsEmpty {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewPasswordIsEmpty, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new password must differ from the last {0} passwords.
        /// </summary>
        public static string ChangePassword_NewPasswordPartOfPasswordHistory {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewPasswordPartOfPasswordHistory, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new password has been used before.
        /// </summary>
        public static string ChangePassword_NewPasswordUsedBefore {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_NewPasswordUsedBefore, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The old password must not be empty.
        /// </summary>
        public static string ChangePassword_OldPasswordIsEmpty {
            get { return ResourceManager.GetString(ResourceNames.ChangePassword_OldPasswordIsEmpty, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The folder {0} cannot be accessed.
        /// </summary>
        public static string FileDialog_CannotAccessFolder_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_CannotAccessFolder_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The folder {0} was not found.
        /// </summary>
        public static string FileDialog_DirectoryNotFound_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_DirectoryNotFound_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file or folder name {0} is too long.
        /// </summary>
        public static string FileDialog_FileNameOrDirectoryTooLong_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_FileNameOrDirectoryTooLong_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file {0} was not found.
        /// </summary>
        public static string FileDialog_FileNotFoundError_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_FileNotFoundError_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The path {0} is too long.
        /// </summary>
        public static string FileDialog_FilePathTooLong_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_FilePathTooLong_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The folder name {0} is a reserved device name.
        /// </summary>
        public static string FileDialog_FolderReservedDeviceName_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_FolderReservedDeviceName_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The path cannot be read: {0}
        /// </summary>
        public static string FileDialog_IOException_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_IOException_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file name {0} is not valid.
        /// </summary>
        public static string FileDialog_InvalidFileName_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_InvalidFileName_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The folder name {0} is not valid.
        /// </summary>
        public static string FileDialog_InvalidFolderName_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_InvalidFolderName_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The path {0} is not valid.
        /// </summary>
        public static string FileDialog_InvalidPath_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_InvalidPath_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file name {0} is a reserved device name.
        /// </summary>
        public static string FileDialog_ReservedDeviceName_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_ReservedDeviceName_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please enter a folder name.
        /// </summary>
        public static string NewFolderDialog_EnterFolderName_msg {
            get { return ResourceManager.GetString(ResourceNames.NewFolderDialog_EnterFolderName_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The folder name must not be longer than {0} characters.
        /// </summary>
        public static string NewFolderDialog_FoldernameTooLong_msg {
            get { return ResourceManager.GetString(ResourceNames.NewFolderDialog_FoldernameTooLong_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The folder name is a reserved device name.
        /// </summary>
        public static string NewFolderDialog_ReservedDeviceName_msg {
            get { return ResourceManager.GetString(ResourceNames.NewFolderDialog_ReservedDeviceName_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The folder name must not contain any of the characters \ / : * ? &quot; &lt; &gt; |.
        /// </summary>
        public static string NewFolderDialog_SpecialChar_msg {
            get { return ResourceManager.GetString(ResourceNames.NewFolderDialog_SpecialChar_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user name or the password is not correct.
        /// </summary>
        public static string NewSession_InvalidUsernameOrPassword {
            get { return ResourceManager.GetString(ResourceNames.NewSession_InvalidUsernameOrPassword, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No role is assigned to user {0}.
        /// </summary>
        public static string NewSession_NoRolesAssignedToUser {
            get { return ResourceManager.GetString(ResourceNames.NewSession_NoRolesAssignedToUser, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file {0} is read-only and cannot be overwritten.
        /// </summary>
        public static string SaveFileDialog_CannnotOverwriteReadOnlyFile_msg {
            get { return ResourceManager.GetString(ResourceNames.SaveFileDialog_CannnotOverwriteReadOnlyFile_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to A new folder cannot be created here because the path is too long.
        /// </summary>
        public static string SaveFileDialog_CannotCreateNewFolder {
            get { return ResourceManager.GetString(ResourceNames.SaveFileDialog_CannotCreateNewFolder, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The folder {0} already exists.
        /// </summary>
        public static string SaveFileDialog_DirectoryAlreadyExists_msg {
            get { return ResourceManager.GetString(ResourceNames.SaveFileDialog_DirectoryAlreadyExists_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password is not correct.
        /// </summary>
        public static string UnlockDialog_Invalid_User_Password {
            get { return ResourceManager.GetString(ResourceNames.UnlockDialog_Invalid_User_Password, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password must not consist of white spaces only.
        /// </summary>
        public static string Validation_Password_MustNotContainWhitespaces_msg {
            get { return ResourceManager.GetString(ResourceNames.Validation_Password_MustNotContainWhitespaces_msg, _resourceCulture); }
        }

        /// <summary>
        ///   The resource names, as constants.
        /// </summary>
        public class ResourceNames {
            public const string ChangePassword_NewPasswordAndConfirmationMismatch = "ChangePassword_NewPasswordAndConfirmationMismatch";
            public const string ChangePassword_NewPasswordAndOldMatch = "ChangePassword_NewPasswordAndOldMatch";
            public const string ChangePassword_NewPasswordConfIsEmpty = "ChangePassword_NewPasswordConfIsEmpty";
            public const string ChangePassword_NewPasswordIsEmpty = "ChangePassword_NewPasswordIsEmpty";
            public const string ChangePassword_NewPasswordPartOfPasswordHistory = "ChangePassword_NewPasswordPartOfPasswordHistory";
            public const string ChangePassword_NewPasswordUsedBefore = "ChangePassword_NewPasswordUsedBefore";
            public const string ChangePassword_OldPasswordIsEmpty = "ChangePassword_OldPasswordIsEmpty";
            public const string FileDialog_CannotAccessFolder_msg = "FileDialog_CannotAccessFolder_msg";
            public const string FileDialog_DirectoryNotFound_msg = "FileDialog_DirectoryNotFound_msg";
            public const string FileDialog_FileNameOrDirectoryTooLong_msg = "FileDialog_FileNameOrDirectoryTooLong_msg";
            public const string FileDialog_FileNotFoundError_msg = "FileDialog_FileNotFoundError_msg";
            public const string FileDialog_FilePathTooLong_msg = "FileDialog_FilePathTooLong_msg";
            public const string FileDialog_FolderReservedDeviceName_msg = "FileDialog_FolderReservedDeviceName_msg";
            public const string FileDialog_IOException_msg = "FileDialog_IOException_msg";
            public const string FileDialog_InvalidFileName_msg = "FileDialog_InvalidFileName_msg";
            public const string FileDialog_InvalidFolderName_msg = "FileDialog_InvalidFolderName_msg";
            public const string FileDialog_InvalidPath_msg = "FileDialog_InvalidPath_msg";
            public const string FileDialog_ReservedDeviceName_msg = "FileDialog_ReservedDeviceName_msg";
            public const string NewFolderDialog_EnterFolderName_msg = "NewFolderDialog_EnterFolderName_msg";
            public const string NewFolderDialog_FoldernameTooLong_msg = "NewFolderDialog_FoldernameTooLong_msg";
            public const string NewFolderDialog_ReservedDeviceName_msg = "NewFolderDialog_ReservedDeviceName_msg";
            public const string NewFolderDialog_SpecialChar_msg = "NewFolderDialog_SpecialChar_msg";
            public const string NewSession_InvalidUsernameOrPassword = "NewSession_InvalidUsernameOrPassword";
            public const string NewSession_NoRolesAssignedToUser = "NewSession_NoRolesAssignedToUser";
            public const string SaveFileDialog_CannnotOverwriteReadOnlyFile_msg = "SaveFileDialog_CannnotOverwriteReadOnlyFile_msg";
            public const string SaveFileDialog_CannotCreateNewFolder = "SaveFileDialog_CannotCreateNewFolder";
            public const string SaveFileDialog_DirectoryAlreadyExists_msg = "SaveFileDialog_DirectoryAlreadyExists_msg";
            public const string UnlockDialog_Invalid_User_Password = "UnlockDialog_Invalid_User_Password";
            public const string Validation_Password_MustNotContainWhitespaces_msg = "Validation_Password_MustNotContainWhitespaces_msg";
        }

        /// <summary>
        ///   Strongly typed class with Ralsatra.ApplicationFramework.Internationalization.MessageKey exposed as static properties.
        /// </summary>
        public class MessageKeys {
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewPasswordAndConfirmationMismatch = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ChangePassword_NewPasswordAndConfirmationMismatch, 1230000);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewPasswordAndOldMatch = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ChangePassword_NewPasswordAndOldMatch, 1230001);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewPasswordConfIsEmpty = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ChangePassword_NewPasswordConfIsEmpty, 1230002);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewPasswordIsEmpty = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ChangePassword_NewPasswordIsEmpty, 1230003);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewPasswordPartOfPasswordHistory = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ChangePassword_NewPasswordPartOfPasswordHistory, 1230004);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_NewPasswordUsedBefore = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ChangePassword_NewPasswordUsedBefore, 1230005);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangePassword_OldPasswordIsEmpty = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ChangePassword_OldPasswordIsEmpty, 1230006);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_CannotAccessFolder_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_CannotAccessFolder_msg, 1230007);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_DirectoryNotFound_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_DirectoryNotFound_msg, 1230008);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_FileNameOrDirectoryTooLong_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_FileNameOrDirectoryTooLong_msg, 1230009);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_FileNotFoundError_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_FileNotFoundError_msg, 1230010);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_FilePathTooLong_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_FilePathTooLong_msg, 1230011);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_FolderReservedDeviceName_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_FolderReservedDeviceName_msg, 1230012);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_IOException_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_IOException_msg, 1230013);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_InvalidFileName_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_InvalidFileName_msg, 1230014);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_InvalidFolderName_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_InvalidFolderName_msg, 1230015);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_InvalidPath_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_InvalidPath_msg, 1230016);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_ReservedDeviceName_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FileDialog_ReservedDeviceName_msg, 1230017);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewFolderDialog_EnterFolderName_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.NewFolderDialog_EnterFolderName_msg, 1230018);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewFolderDialog_FoldernameTooLong_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.NewFolderDialog_FoldernameTooLong_msg, 1230019);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewFolderDialog_ReservedDeviceName_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.NewFolderDialog_ReservedDeviceName_msg, 1230020);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewFolderDialog_SpecialChar_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.NewFolderDialog_SpecialChar_msg, 1230021);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSession_InvalidUsernameOrPassword = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.NewSession_InvalidUsernameOrPassword, 1230022);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NewSession_NoRolesAssignedToUser = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.NewSession_NoRolesAssignedToUser, 1230023);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveFileDialog_CannnotOverwriteReadOnlyFile_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.SaveFileDialog_CannnotOverwriteReadOnlyFile_msg, 1230024);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveFileDialog_CannotCreateNewFolder = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.SaveFileDialog_CannotCreateNewFolder, 1230025);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveFileDialog_DirectoryAlreadyExists_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.SaveFileDialog_DirectoryAlreadyExists_msg, 1230026);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UnlockDialog_Invalid_User_Password = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.UnlockDialog_Invalid_User_Password, 1230027);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Password_MustNotContainWhitespaces_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_Password_MustNotContainWhitespaces_msg, 1230028);
        }
    }
}
