namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using Foundation.AuditTrailLogging;
    using Foundation.Exceptions;
    using Foundation.Logging;
    using Foundation.Security;
    using Foundation.Utility;
    using Foundation.Utility.Wrappers;
    using Foundation.Utility.Collections;
    using Foundation.Model;
    using MitavikAuth.Model;
    using MitavikAuth.Services;
    using Internationalization;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;
    using MVVM;
    using Commands;
    using Resources;
    using MessageKeys = Resources.Messages.MessageKeys;
    using Services;
    using Theme.Utility;
    using System.Diagnostics.CodeAnalysis;
    using ApplicationFramework.Foundation.Utility;
    /// <summary>
    /// View Model class for new user dialog view.
    /// </summary>
    [HasSelfValidation]
    public partial class EditUserViewModel : ModalDialogViewModelBase, IEditUserViewModel
    {
        #region Private Members

        // Private variables
        private bool isMessagesVisible;
        private readonly Regex blackRegex;
        private readonly Regex regExEmailValidationExpression;
        private string dialogHeader;
        private readonly ValidationErrorMessageItem atLeastOneRoleErrorMessage;
        private UserManagementTO userManagementTO;
        private IUserManagementService userManagementService;
        private IAuthenticationService authenticationService;
        private UserManagementTO originalUserManagementTo;
        private bool isNewDialog;
        private readonly IRalsatraObservableList<MessageItem> messages;
        private PasswordWrapper newPasswordWrapper;
        private PasswordWrapper confirmNewPasswordWrapper;
        private ISessionController sessionController;
        private readonly IAuditTrailLogger auditTrailLogger;
        private readonly List<RalsatraMessage> after;
        private readonly MessageItem passwordEmptyMessage;
        private IDispatcher dispatcher;
        private IPermissionProvider permissionProvider;

        // Flag to verify if any user management attributes has been updated
        private bool isOtherAttributesChanged;

        // Flag to check if "Is User Activated" is checked or not.
        private bool verifyWithUserActivated;

        // Flag to verify if new password criteria is valid
        private bool isNewPasswordValid;

        // Flag to verify if new password confirmation is valid
        private bool isNewPasswordConfirmationValid;

        private readonly ValidationErrorMessageItem userNameMessage;
        private readonly ValidationErrorMessageItem userNameEmptySpaceMessage;
        private readonly ValidationErrorMessageItem userNameStartsWithBackslashMessage;
        private readonly ValidationErrorMessageItem userIDExist;
        private readonly ValidationErrorMessageItem userIDIllegalCharactersMessage;
        private readonly ValidationErrorMessageItem passwordLengthOrComplexityMessage;
        private readonly ValidationErrorMessageItem strongPasswordMessage;
        private readonly ValidationErrorMessageItem tooLongAndTooShortMessage;
        private readonly ValidationErrorMessageItem passwordAndConfirmPassMatchMessageMessage;
        private string errorMessage;
        private string originalRolesFormatted;
        private ISecurityConfiguration securityConfiguration;
        private bool isPasswordChanged;

        private RalsatraParameterCommand<MessageBoxResult> okayCommand;

        #endregion Local Variabals

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether the messages are visible.
        /// </summary>
        public bool IsMessagesVisible
        {
            get
            {
                return isMessagesVisible;
            }

            private set
            {
                isMessagesVisible = value;
            }
        }

        /// <summary>
        /// Gets the text for the dialog header.
        /// </summary>
        public string DialogHeader
        {
            get
            {
                return dialogHeader;
            }
        }

        /// <summary>
        /// Gets or sets the User Management TO object.
        /// </summary>
        public UserManagementTO UserManagementTO
        {
            get
            {
                return userManagementTO;
            }

            set
            {
                if (userManagementTO != value)
                {
                    // The old instance is unhooked before being replaced, so a discarded copy no
                    // longer triggers validation.
                    if (userManagementTO != null)
                    {
                        userManagementTO.PropertyChanged -= this.UserManagementTO_PropertyChanged;
                    }

                    userManagementTO = value;

                    if (userManagementTO != null)
                    {
                        userManagementTO.PropertyChanged += this.UserManagementTO_PropertyChanged;
                    }

                    OnPropertyChanged("UserManagementTO");
                }
            }
        }

        /// <summary>
        /// Gets IUserManagementService from the container.
        /// </summary>
        public IUserManagementService UserManagementService
        {
            get
            {
                // Resolved from the container on first use and cached.
                return userManagementService ?? (userManagementService = Container.Resolve<IUserManagementService>());
            }
        }

        /// <summary>
        /// Gets IAuthenticationService from the container.
        /// </summary>
        public IAuthenticationService AuthenticationService
        {
            get
            {
                return authenticationService ??
                       (authenticationService = Container.Resolve<IAuthenticationService>());
            }
        }

        /// <summary>
        /// Gets ISessionController from container.
        /// </summary>
        public ISessionController SessionController
        {
            get { return sessionController ?? (sessionController = Container.Resolve<ISessionController>()); }
        }

        /// <summary>
        /// Gets a value indicating whether this dialog is new or not.
        /// </summary>
        public bool IsNewDialog
        {
            get
            {
                return isNewDialog;
            }

            private set
            {
                if (value != isNewDialog)
                {
                    isNewDialog = value;
                    OnPropertyChanged("IsNewDialog");
                }
            }
        }

        /// <summary>
        /// Gets the list of user names currently existing in the system.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "JD: All exceptions are handled the same way.")]
        public IEnumerable<string> AllUserNameList
        {
            get
            {
                try
                {
                    return UserManagementService.AllUserNames;
                }
                catch (Exception ex)
                {
                    if (ex.IsOrContainsExceptionOfType<PersistenceException>())
                    {
                        // Persistence failures are rethrown later through the dispatcher rather
                        // than inside this getter. Every caught exception makes the getter return
                        // null.
                        dispatcher.BeginInvoke(new Action(() =>
                        {
                            throw ex;
                        }));
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether logged in user is same as selected User Id.
        /// </summary>
        public bool IsLoggedInUser
        {
            get
            {
                // This is a case-sensitive comparison, whereas IsUserExists ignores case.
                return SessionController.CurrentSession.CurrentUser.UserName == UserManagementTO.UserName;
            }
        }

        /// <summary>
        /// Gets or sets password value for creating a new user.
        /// </summary>
        public PasswordWrapper NewPassword
        {
            get
            {
                return newPasswordWrapper;
            }

            set
            {
                if (newPasswordWrapper != value)
                {
                    newPasswordWrapper = value;
                    OnPropertyChanged("NewPassword");
                    // Only re-queries the command state. The message list is rebuilt by
                    // CheckErrorsAndWarnings, not here.
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets or sets password value for creating a new user.
        /// </summary>
        public PasswordWrapper ConfirmPassword
        {
            get
            {
                return confirmNewPasswordWrapper;
            }

            set
            {
                if (confirmNewPasswordWrapper != value)
                {
                    confirmNewPasswordWrapper = value;
                    OnPropertyChanged("ConfirmPassword");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets the user name.
        /// </summary>
        /// <value>The user name.</value>
        public string UserName
        {
            get
            {
                return UserManagementTO.UserName;
            }
        }

        /// <summary>
        /// Gets the messages to display.
        /// </summary>
        public IRalsatraObservableList<MessageItem> Messages
        {
            get
            {
                return messages;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the password and confirm password match.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the password and confirm password match; otherwise, <c>false</c>.
        /// </value>
        public bool IsNewPasswordConfirmationValid
        {
            get
            {
                return isNewPasswordConfirmationValid;
            }

            set
            {
                if (isNewPasswordConfirmationValid != value)
                {
                    isNewPasswordConfirmationValid = value;
                    OnPropertyChanged("IsNewPasswordConfirmationValid");
                }
            }
        }

        /// <summary>
        /// Gets the new password confirmation validation message.
        /// </summary>
        /// <value>The new password confirmation validation message.</value>
        public string NewPasswordConfirmationValidationMessage
        {
            get
            {
                return errorMessage;
            }

            set
            {
                if (errorMessage != value)
                {
                    errorMessage = value;
                    OnPropertyChanged("NewPasswordConfirmationValidationMessage");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether new password as per the password policy is valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if new password as per the password policy is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsNewPasswordValid
        {
            get
            {
                return isNewPasswordValid;
            }

            set
            {
                if (isNewPasswordValid != value)
                {
                    isNewPasswordValid = value;
                    OnPropertyChanged("IsNewPasswordValid");
                }
            }
        }

        /// <summary>
        /// Gets the new password validation message.
        /// </summary>
        /// <value>The new password validation message.</value>
        public string NewPasswordValidationMessage
        {
            get
            {
                return originalRolesFormatted;
            }

            set
            {
                if (originalRolesFormatted != value)
                {
                    originalRolesFormatted = value;
                    OnPropertyChanged("NewPasswordValidationMessage");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the password is changed.
        /// </summary>
        public bool PasswordChanged
        {
            get
            {
                return isPasswordChanged;
            }

            set
            {
                if (isPasswordChanged != value)
                {
                    isPasswordChanged = value;
                    OnPropertyChanged("PasswordChanged");

                    //If admin or Self changes the password we reset the user as activated.
                    //Because new password has to be activated for the user.
                    if (isPasswordChanged && UserManagementTO != null)
                    {
                        // Assigning IsActivated raises the working copy's PropertyChanged, so this
                        // also marks the form as changed and reruns validation. Only the change to
                        // true acts; resetting the flag to false leaves IsActivated as it is.
                        UserManagementTO.IsActivated = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the Okay command.
        /// </summary>
        /// <value>The Okay command.</value>
        public RalsatraParameterCommand<MessageBoxResult> OkayCommand
        {
            get
            {
                return okayCommand;
            }

            private set
            {
                okayCommand = value;
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Method raised when this view model is activated.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // Rerun after activation so the policy message and password flags reflect the password
            // fields at that point.
            CheckPasswordCriteriaMatch();
            UpdatePasswordProperties();
        }

        /// <summary>
        /// Defines what happens in the close command when it is executed.
        /// </summary>
        /// <param name="result">The message box result.</param>
        /// <remarks>
        /// This method will only execute if OnCloseCommandCanExecute returns true.
        /// </remarks>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            Close();
        }

        /// <summary>
        /// Defines if the close command can be executed.
        /// </summary>
        /// <param name="result">The message box result.</param>
        /// <returns>if the command can execute <c>true</c>; otherwise <c>false</c></returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        /// <summary>
        /// When the Okay command can execute. Cannot execute when view is not valid.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns>A boolean value indicating whether the command can be executed or not.</returns>
        private bool OnOkayCommandCanExecute(MessageBoxResult result)
        {
            // passwordEmptyMessage is left out of the count because CheckErrorsAndWarnings adds it
            // for every new-user dialog. It is a standing hint, not a blocker. AddError keeps at
            // most one copy, so one decrement is enough.
            int messageCount = Messages.Count;

            if (Messages.Contains(passwordEmptyMessage))
            {
                messageCount--;
            }

            // All checks must pass and something must have changed. An untouched edit dialog keeps
            // OK disabled even when it is valid.
            if (IsViewValid() && UserManagementTO.IsValid() && IsValid() && messageCount == 0)
            {
                if (isOtherAttributesChanged || PasswordChanged)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Defines what happens in the Okay command when it is executed.
        /// </summary>
        /// <param name="result">The message box result.</param>
        private void OnOkayCommand(MessageBoxResult result)
        {
            var showDialog = true;

            var userInfo = new UserInfo(UserManagementTO.UserName, DateTime.Now, UserManagementTO.IsActivated)
            {
                FirstName = UserManagementTO.FirstName,
                LastName = UserManagementTO.LastName,
                Email = UserManagementTO.Email ?? string.Empty
            };

            // These queries are deferred. Each enumeration re-reads the current selections, so
            // AddUserRole, GetAddedRoles, RemoveUserRole and GetDeletedRoles each evaluate them
            // afresh.
            var requestedRoles =
                from availableRole in UserManagementTO.AvailableUserRoles where availableRole.IsUserRoleSelected select availableRole.UserRoleName;
            // These are the role names stored before saving. addedRoles and removedRoles are the
            // differences between them and the ticked roles.
            var existingRoles = UserManagementService.GetRoles(UserManagementTO.UserName);

            var addedRoles =
                from availableRole in UserManagementTO.AvailableUserRoles
                where availableRole.IsUserRoleSelected && !existingRoles.Contains(availableRole.UserRoleName) select availableRole.UserRoleName;

            var removedRoles = from availableRole in UserManagementTO.AvailableUserRoles where !availableRole.IsUserRoleSelected && existingRoles.Contains(availableRole.UserRoleName) select availableRole.UserRoleName;
            // With no ticked role this stays string.Empty, which selects the NoRolesAssigned label
            // in the audit entries.
            var assignedRoles = requestedRoles.Aggregate(string.Empty, (current, role) => current + role + Resources.Labels.Common_Comma_and_Space);
            assignedRoles = assignedRoles.TrimEnd(',');

            if (IsNewDialog)
            {
                // Checked again at save time because the name may have been taken since the last
                // validation. In that case nothing is created and the dialog stays open.
                if (!IsUserExists())
                {
                    CreateNewUserAccount(userInfo, requestedRoles, assignedRoles);
                }
                else
                {
                    Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                        new RalsatraMessage(Labels.MessageKeys.UserManagement_NewUserAlreadyCreated), Labels.UserManagement_ConcurrentAccessHeader);
                    showDialog = false;
                }
            }
            else
            {
                // True means the stored account still matches the snapshot taken when the dialog
                // opened, so nothing changed it meanwhile. False shows the concurrent-access
                // notice and reloads the form instead of saving.
                if (CheckIfUserHasBeenUpdated())
                {
                    // The order is profile and roles first, then the password, then activation.
                    // ForcePasswordExpiration can run twice: once after a password change and
                    // again when the account goes from inactive to active.
                    UpdateUserAccount(userInfo, addedRoles, removedRoles, assignedRoles);
                    UpdatePassword();
                    SetActivationStatusForExistingUser();

                    // If the user is now activated, then force password expiration.
                    if (!verifyWithUserActivated && UserManagementTO.IsActivated)
                    {
                        UserManagementService.ForcePasswordExpiration(UserManagementTO.UserName);
                    }
                }
                else
                {
                    Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                        new RalsatraMessage(Labels.MessageKeys.UserManagement_ConcurrentAccess), Labels.UserManagement_ConcurrentAccessHeader);
                    // Reloads the working copy from the store. Each assignment raises
                    // PropertyChanged and so revalidates. showDialog stays false, which keeps the
                    // dialog open on the fresh data.
                    UpdateUserManagementTo();
                    showDialog = false;
                }
            }

            // The audit entries collected by the service calls above are logged under the
            // signed-in user's name, after all changes have been made.
            foreach (var message in after)
            {
                auditTrailLogger.LogUserChanges(SessionController.CurrentSession.CurrentUser.UserName, message);
            }

            if (showDialog)
            {
                // If user changed his password, then display an information dialog "Password changed successfully"
                if (PasswordChanged && !IsNewDialog)
                {
                    // Shown only for edits. A new user's password is its initial one.
                    Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                        new RalsatraMessage(MessageKeys.EditUser_ChangePassword_Successful), Resources.Messages.EditUser_ChangePassword_Successful_Caption);
                }

                // Set before OnDialogClosed so the result is in place when the close is handled.
                DialogResult = MessageBoxResult.OK;
                OnDialogClosed();
            }
        }

        /// <summary>
        /// Checks if user has been updated.
        /// </summary>
        /// <returns><c>true</c> if the user been updated; otherwise <c>false</c></returns>
        private bool CheckIfUserHasBeenUpdated()
        {
            var updatedUserInfo = userManagementService.GetUser(userManagementTO.UserName);

            // Starts from the first comparison and is and-ed with each one after it, so any
            // differing field makes the result false.
            var userHasBeenUpdated = originalUserManagementTo.FirstName == updatedUserInfo.FirstName;
            userHasBeenUpdated &= originalUserManagementTo.LastName == updatedUserInfo.LastName;
            userHasBeenUpdated &= originalUserManagementTo.IsActivated == updatedUserInfo.IsActivated;
            userHasBeenUpdated &= originalUserManagementTo.Email == updatedUserInfo.Email;

            var roles = userManagementService.GetRoles(userManagementTO.UserName);
            var roleCount = roles.Count();
            // The number of stored roles must equal the number of roles ticked in the snapshot.
            // For example, two stored roles against one ticked gives false.
            userHasBeenUpdated &= roleCount == (from r in originalUserManagementTo.AvailableUserRoles where r.IsUserRoleSelected select r).Count();

            // Adds one more check per stored role: its name must appear among the snapshot's
            // available roles.
            return roles.Aggregate(userHasBeenUpdated, (current, role) => current & originalUserManagementTo.AvailableUserRoles.Any(r => r.UserRoleName == role));
        }

        /// <summary>
        /// Updates user management to object.
        /// </summary>
        private void UpdateUserManagementTo()
        {
            var updatedUserInfo = userManagementService.GetUser(userManagementTO.UserName);
            userManagementTO.FirstName = updatedUserInfo.FirstName;
            userManagementTO.LastName = updatedUserInfo.LastName;
            userManagementTO.IsActivated = updatedUserInfo.IsActivated;
            userManagementTO.Email = updatedUserInfo.Email;
            var attachedRoles = userManagementService.GetRoles(userManagementTO.UserName);
            var allRoles = string.Empty;

            userManagementTO.AvailableUserRoles.Clear();

            foreach (var role in userManagementService.AllRoles)
            {
                allRoles = allRoles + role + Resources.Labels.Common_Comma_and_Space;

                var roleInfo = new UserRolesInfo
                {
                    UserRoleName = role
                };

                if (attachedRoles.Contains(role))
                {
                    roleInfo.IsUserRoleSelected = true;
                }

                userManagementTO.AvailableUserRoles.Add(roleInfo);
            }

            userManagementTO.FormattedRoles = allRoles.TrimEnd(',');
        }

        /// <summary>
        /// Updates the password.
        /// </summary>
        private void UpdatePassword()
        {
            if (PasswordChanged)
            {
                AuthenticationService.SetPassword(NewPassword.Password, UserManagementTO.UserName);
                UserManagementService.ForcePasswordExpiration(UserManagementTO.UserName);
                var windowsMessageBase = new RalsatraMessage(MessageKeys.EditUser_AdminchangedPass,
                               SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.AuditTrail, windowsMessageBase);
                after.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_PasswordChanged_adt, UserManagementTO.UserName));
            }
        }

        /// <summary>
        /// Updates the user account.
        /// </summary>
        /// <param name="userInfo">The user info.</param>
        /// <param name="addedRoles">The added roles.</param>
        /// <param name="removedRoles">The removed roles.</param>
        /// <param name="assignedRoles">The assigned roles.</param>
        private void UpdateUserAccount(UserInfo userInfo, IEnumerable<string> addedRoles, IEnumerable<string> removedRoles, string assignedRoles)
        {
            UserManagementService.UpdateAccount(userInfo);

            // An audit entry is written only when a name or the email differs from the snapshot.
            if (originalUserManagementTo.FirstName != UserManagementTO.FirstName || originalUserManagementTo.LastName != UserManagementTO.LastName ||
                originalUserManagementTo.Email != UserManagementTO.Email)
            {
                after.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UpdateProfileDetails_adt, UserManagementTO.UserName));
            }

            AddUserRole(addedRoles);
            RemoveUserRole(removedRoles);
            string deletedRoles = GetDeletedRoles(removedRoles);

            // A roles audit entry is written only when something was added or removed. It lists
            // every role now ticked, or the NoRolesAssigned label when none are.
            if (!string.IsNullOrEmpty(GetAddedRoles(addedRoles)) || !string.IsNullOrEmpty(deletedRoles))
            {
                if (!string.IsNullOrEmpty(assignedRoles))
                {
                    after.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UpdateRoles_adt, UserManagementTO.UserName, assignedRoles));
                }
                else
                {
                    after.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UpdateRoles_adt,
                        UserManagementTO.UserName, Labels.EditUserProfile_NoRolesAssigned_lbl));
                }
            }
        }

        /// <summary>
        /// Creates the new user account.
        /// </summary>
        /// <param name="userInfo">The user info.</param>
        /// <param name="setRoles">The set roles.</param>
        /// <param name="assignedRoles">The assigned roles.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1308", Justification = "ToLower() used for logging.")]
        private void CreateNewUserAccount(UserInfo userInfo, IEnumerable<string> setRoles, string assignedRoles)
        {
            UserManagementService.CreateAccount(UserManagementTO.IsActivated, NewPassword.Password, userInfo);
            UserManagementService.SetRoles(UserManagementTO.UserName, setRoles);

            // Activation is set explicitly after creation, in addition to the flag passed to
            // CreateAccount.
            SetActivationStatusForNewUser();

            if (!string.IsNullOrEmpty(assignedRoles))
            {
                var windowsMessageBase = new RalsatraMessage(MessageKeys.EditUser_AdminAssignedRole,
                                SessionController.CurrentSession.CurrentUser.UserName, assignedRoles, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.AuditTrail, windowsMessageBase);
            }

            var windowsMessageBase1 = new RalsatraMessage(MessageKeys.EditUser_CreateNewUser,
                                SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
            GetLogger().Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.AuditTrail, windowsMessageBase1);

            if (!string.IsNullOrEmpty(assignedRoles))
            {
                // The user name is lowercased for this audit entry only.
                after.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_NewUserCreated_adt,
                    UserManagementTO.UserName.ToLowerInvariant(), assignedRoles));
            }
            else
            {
                after.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_NewUserCreated_adt,
                    UserManagementTO.UserName.ToLowerInvariant(), Labels.EditUserProfile_NoRolesAssigned_lbl));
            }
        }

        /// <summary>
        /// Gets the added roles.
        /// </summary>
        /// <param name="addedRoles">The added roles.</param>
        /// <returns>Returns roles which are added as comma separated string.</returns>
        private static string GetAddedRoles(IEnumerable<string> addedRoles)
        {
            string assignedRoles = addedRoles.Aggregate(string.Empty, (current, role) => current + role + Resources.Labels.Common_Comma_and_Space);
            assignedRoles = assignedRoles.TrimEnd(',');
            return assignedRoles;
        }

        /// <summary>
        /// Gets the deleted roles.
        /// </summary>
        /// <param name="removedRoles">The removed roles.</param>
        /// <returns>Returns deleted roles as comma separated string.</returns>
        private static string GetDeletedRoles(IEnumerable<string> removedRoles)
        {
            string unassignedRoles = removedRoles.Aggregate(string.Empty, (current, role) => current + role + Resources.Labels.Common_Comma_and_Space);
            unassignedRoles = unassignedRoles.TrimEnd(',');
            return unassignedRoles;
        }

        /// <summary>
        /// Sets the activation status for existing user.
        /// </summary>
        private void SetActivationStatusForExistingUser()
        {
            //Register the logs depending on the changed states.
            if (!verifyWithUserActivated && UserManagementTO.IsActivated)
            {
                //If ActivateUser/Password change occurred and user is now not activated, Activate the user.
                UserManagementService.ActivateUser(UserManagementTO.UserName);

                var windowsMessageBase = new RalsatraMessage(MessageKeys.EditUser_AdminActivateUser,
                               SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.AuditTrail, windowsMessageBase);

                after.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UserProfileActivated_adt, UserManagementTO.UserName));
            }
            else if (verifyWithUserActivated && !UserManagementTO.IsActivated)
            {
                //If the ActivateUser state changed to deactivate, deactivate the user.
                UserManagementService.DeactivateUser(UserManagementTO.UserName);

                var windowsMessageBase = new RalsatraMessage(MessageKeys.EditUser_AdminDeacivatedUser,
                               SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.AuditTrail, windowsMessageBase);

                after.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UserProfileDeactivated_adt, UserManagementTO.UserName));
            }
        }

        /// <summary>
        /// Sets the activation status for new user.
        /// </summary>
        private void SetActivationStatusForNewUser()
        {
            //If activation status is checked, activate new user.
            if (UserManagementTO.IsActivated)
            {
                UserManagementService.ActivateUser(UserManagementTO.UserName);
            }
            else
            {
                UserManagementService.DeactivateUser(UserManagementTO.UserName);
            }

            var windowsMessageBase = new RalsatraMessage(MessageKeys.EditUser_AdminActivateUser,
                               SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
            GetLogger().Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.AuditTrail, windowsMessageBase);
        }

        /// <summary>
        /// Removes the user role.
        /// </summary>
        /// <param name="removedRoles">The removed roles.</param>
        private void RemoveUserRole(IEnumerable<string> removedRoles)
        {
            foreach (string role in removedRoles)
            {
                // Null role names are skipped.
                if (role != null)
                {
                    UserManagementService.UnassignRole(UserManagementTO.UserName, role);
                }
            }

            // removedRoles is enumerated a second time here to build the audit text; an empty
            // result writes no log entry.
            string deleteRoles = GetDeletedRoles(removedRoles);

            if (!string.IsNullOrEmpty(deleteRoles))
            {
                var windowsMessageBase = new RalsatraMessage(MessageKeys.EditUser_AdminUnassignedRole,
                               SessionController.CurrentSession.CurrentUser.UserName, deleteRoles, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.AuditTrail, windowsMessageBase);
            }
        }

        /// <summary>
        /// Adds the user role.
        /// </summary>
        /// <param name="addedRoles">The added roles.</param>
        private void AddUserRole(IEnumerable<string> addedRoles)
        {
            foreach (string role in addedRoles)
            {
                if (role != null)
                {
                    UserManagementService.AssignRole(UserManagementTO.UserName, role);
                }
            }

            string assignedRoles = GetAddedRoles(addedRoles);

            if (!string.IsNullOrEmpty(assignedRoles))
            {
                var windowsMessageBase = new RalsatraMessage(MessageKeys.EditUser_AdminAssignedRole,
                               SessionController.CurrentSession.CurrentUser.UserName, assignedRoles, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.AuditTrail, windowsMessageBase);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>When valid, true; otherwise, false.</returns>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="selectedUser">The selected user.</param>
        /// <param name="verifyUserActivated">if set to <c>true</c> [verify user activated].</param>
        /// <param name="verifyNewDialog">if set to <c>true</c> [verify new dialog].</param>
        /// <returns>
        /// Returns a Message Box Result.
        /// </returns>
        public MessageBoxResult ShowDialog(UserManagementTO selectedUser, bool verifyUserActivated, bool verifyNewDialog)
        {
            // Initialize must run before ShowModal so the dialog opens with its state and messages
            // already computed.
            Initialize(selectedUser, verifyUserActivated, verifyNewDialog);

            return ShowModal();
        }

        /// <summary>
        /// Show dialog to User management dialog passing existing user information (for edit user) or excluding (for new user).
        /// </summary>
        /// <param name="selectedUser">User Management TO containing user information</param>
        /// <param name="verifyUserActivated">Boolean value verifying whether user activation is checked or not</param>
        /// <param name="verifyNewDialog">Boolean value verifying whether it is a new user account or existing user.</param>
        /// <param name="isMessagesVisible">The is messages visible.</param>
        /// <returns>
        /// MessageBoxResult of the Dialog.
        /// </returns>
        public MessageBoxResult ShowDialog(UserManagementTO selectedUser, bool verifyUserActivated, bool verifyNewDialog, bool isMessagesVisible)
        {
            // Set before delegating, because the other overload does not touch IsMessagesVisible.
            IsMessagesVisible = isMessagesVisible;
            return ShowDialog(selectedUser, verifyUserActivated, verifyNewDialog);
        }

        /// <summary>
        /// Initializes the dialog with the selected user.
        /// </summary>
        /// <param name="selectedUser">The selected user.</param>
        /// <param name="verifyActivated">if set to <c>true</c> the user is activated.</param>
        /// <param name="verifyNewDialog">if set to <c>true</c> a new user is created.</param>
        public void Initialize(UserManagementTO selectedUser, bool verifyActivated, bool verifyNewDialog)
        {
            // This is the activation state at open. On save it is compared with the edited
            // IsActivated to decide whether to activate, deactivate or leave the account as it is.
            verifyWithUserActivated = verifyActivated;
            // This untouched snapshot is used for concurrent-change detection and for deciding
            // which audit entries to write. The caller's selectedUser is cloned, not edited.
            originalUserManagementTo = selectedUser.DeepClone();
            // This is the working copy. Its setter hooks UserManagementTO_PropertyChanged to it.
            UserManagementTO = selectedUser.DeepClone();

            // Role items are hooked separately, so ticking a role revalidates and enables OK just
            // as editing a field does.
            foreach (UserRolesInfo role in UserManagementTO.AvailableUserRoles)
            {
                role.PropertyChanged += this.UserManagementTO_PropertyChanged;
            }

            dialogHeader = GetDialogHeader(verifyNewDialog);
            // Must be set before ValidateUserManagementTO and CheckErrorsAndWarnings. Those
            // methods validate the user name, existence and the empty password only for a new
            // dialog.
            IsNewDialog = verifyNewDialog;
            ValidateUserManagementTO();
            CheckErrorsAndWarnings();
        }

        /// <summary>
        /// Gets the dialog Header.
        /// </summary>
        /// <param name="verifyNewDialog">if set to <c>true</c> [verify new dialog].</param>
        /// <returns>The new string</returns>
        private static string GetDialogHeader(bool verifyNewDialog)
        {
            if (!verifyNewDialog)
            {
                return Labels.EditUserManagement_EditUser_lbl;
            }

            return Labels.EditUserManagement_AddUser_lbl;
        }

        /// <summary>
        /// Validates the user management TO.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Contains all validations")]
        public void ValidateUserManagementTO()
        {
            var results = new ValidationResults();

            // Accepts 1 to 50 characters.
            if (string.IsNullOrEmpty(UserManagementTO.FirstName) || UserManagementTO.FirstName.Length > 50 || UserManagementTO.FirstName.Length < 1)
            {
                results.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Validation_FirstName_msg), UserManagementTO, @"FirstName", string.Empty, null));
            }

            if (string.IsNullOrEmpty(UserManagementTO.LastName) || UserManagementTO.LastName.Length > 50 || UserManagementTO.LastName.Length < 1)
            {
                results.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Validation_LastName_msg), UserManagementTO, @"LastName", string.Empty, null));
            }

            // A null part concatenates as empty, so the check still runs when only one name is
            // set.
            if (UserManagementTO.FirstName != null || UserManagementTO.LastName != null)
            {
                var words = new Regex(@"\w+", RegexOptions.IgnoreCase);
                // The names are joined without a separator, so the last word of FirstName merges
                // with the first word of LastName. For example, "Mary Ann" + "Lee Smith" gives
                // "Mary AnnLee Smith", which has three distinct words.
                string fullName = UserManagementTO.FirstName + UserManagementTO.LastName;
                int result = words.Matches(fullName).OfType<Match>().Select(m => m.Value).Distinct().Count();

                // Exactly three distinct words is rejected; two or four pass. Distinct is
                // case-sensitive, so "Ab ab cd" counts as three.
                if (result == 3)
                {
                    results.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Validation_FirstNameAndLastNameError_msg), UserManagementTO, @"FirstName", string.Empty, null));
                    results.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Validation_FirstNameAndLastNameError_msg), UserManagementTO, @"LastName", string.Empty, null));
                }
            }

            if (UserManagementTO.UserName != null)
            {
                var words = new Regex(@"\w+", RegexOptions.IgnoreCase);

                // The same three-word rule applies to the user name. \w covers letters, digits and
                // underscore, so "a.b-c" has three words and "a_b_c" has one.
                if (words.Matches(UserManagementTO.UserName).OfType<Match>().Select(m => m.Value).Distinct().Count() == 3)
                {
                    results.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Validation_UserIdError_msg), UserManagementTO, @"UserName", string.Empty, null));
                }
            }

            var requestedRoles = new List<string>();

            foreach (UserRolesInfo availableRole in UserManagementTO.AvailableUserRoles)
            {
                if (availableRole.IsUserRoleSelected)
                {
                    requestedRoles.Add(availableRole.UserRoleName);
                }
            }

            if (requestedRoles.Count == 0)
            {
                results.AddResult(new ValidationResult(atLeastOneRoleErrorMessage.RalsatraMessage, UserManagementTO, @"AvailableUserRoles", string.Empty, null));
            }

            // Whether an email is mandatory depends on the ticked roles. When it is, an empty
            // address fails with the admin message.
            if (permissionProvider.IsEmailMandatory(requestedRoles))
            {
                if (string.IsNullOrEmpty(UserManagementTO.Email) || !regExEmailValidationExpression.IsMatch(UserManagementTO.Email) || !IsEmailLengthValid())
                {
                    results.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Validation_EmailAddressForAdmin_msg), UserManagementTO, @"Email", string.Empty, null));
                }
            }

            // Don't rely on the framework's validation. The framework can't handle our need to defensively code
            // for empty address even when there isn't a validation error for it.
            else if (!string.IsNullOrEmpty(UserManagementTO.Email) && (!regExEmailValidationExpression.IsMatch(UserManagementTO.Email) || !IsEmailLengthValid()))
            {
                // An optional email may be empty, but a non-empty one must pass both the pattern
                // and IsEmailLengthValid.
                results.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Validation_EmailAddress_msg), UserManagementTO, @"Email", string.Empty, null));
            }

            // Validate user name for new user
            if (IsNewDialog)
            {
                // The length, character and existence rules for the user name apply only to new
                // users.
                ValidateNewUserName(results);
            }
            
            // Remove the event so that validation doesn't occur with setting the results
            UserManagementTO.PropertyChanged -= this.UserManagementTO_PropertyChanged;

            // Reset the external validation result so that the old errors are removed
            UserManagementTO.SetExternalValidationResult(this, null);

            // The reset to null above always runs, so an error fixed since the last pass
            // disappears even when this pass finds nothing.
            if (results.Count > 0)
            {
                // Do not raise validation for start of the dialog when there are no errors, this will trigger warning of ok button along with the needed error.
                UserManagementTO.SetExternalValidationResult(this, results);
            }

            // Re-attached only after SetExternalValidationResult has run. While the handler is
            // detached, setting the results cannot call back into this method through
            // UserManagementTO_PropertyChanged and recurse.
            UserManagementTO.PropertyChanged += this.UserManagementTO_PropertyChanged;
        }

        /// <summary>
        /// Determines whether email address length is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if email address length is valid.
        /// </returns>
        private bool IsEmailLengthValid()
        {
            // Callers test for null or empty first, so Email is non-null here.
            if (!UserManagementTO.Email.Contains("@"))
            {
                return false;
            }

            // check total length of email address
            if (UserManagementTO.Email.Length > 254)
            {
                return false;
            }

            // check local and domain parts of email address
            var emailparts = UserManagementTO.Email.Split(new[] { '@' }, 3);

            if (emailparts.Length != 2 || emailparts[0].Length < 1 ||
                emailparts[0].Length > 64 ||
                emailparts[1].Length < 4 ||
                emailparts[1].Length > 252 ||
                emailparts[1].Substring(Math.Max(0, emailparts[1].Length - 2)).Contains(".."))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the new user name.
        /// </summary>
        /// <param name="results">The validation results.</param>
        private void ValidateNewUserName(ValidationResults results)
        {
            bool userNameEmpty = string.IsNullOrEmpty(UserManagementTO.UserName);

            // Accepts 1 to 40 characters.
            if (userNameEmpty || UserManagementTO.UserName.Length > 40 || UserManagementTO.UserName.Length < 1)
            {
                results.AddResult(CreateUserNameValidationResult(new RalsatraMessage(MessageKeys.Validation_UserId_msg)));
            }

            // An empty name is reported only once, by the length rule above.
            if (!userNameEmpty && RegexHelper.EmptySpacesRegex.IsMatch(UserManagementTO.UserName))
            {
                results.AddResult(CreateUserNameValidationResult(userNameEmptySpaceMessage.RalsatraMessage));
            }

            if (!userNameEmpty && blackRegex.IsMatch(UserManagementTO.UserName))
            {
                results.AddResult(CreateUserNameValidationResult(userNameStartsWithBackslashMessage.RalsatraMessage));
            }

            // Rejects a backslash, slash, colon, asterisk, question mark, double quote, angle
            // brackets, pipe or comma anywhere in the name.
            if (!userNameEmpty && (UserManagementTO.UserName.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', ',' }) != -1))
            {
                results.AddResult(CreateUserNameValidationResult(userIDIllegalCharactersMessage.RalsatraMessage));
            }

            if (!userNameEmpty && IsUserExists())
            {
                results.AddResult(CreateUserNameValidationResult(new RalsatraMessage(MessageKeys.Validation_UserIdExist_msg)));
            }
        }

        /// <summary>
        /// Creates User Name validation result.
        /// </summary>
        /// <param name="message">RalsatraMessageBase object</param>
        /// <returns>Validation Result based on message</returns>
        private ValidationResult CreateUserNameValidationResult(RalsatraMessageBase message)
        {
            return new ValidationResult(message, UserManagementTO, "UserName", string.Empty, null);
        }

        /// <summary>
        /// This method is triggered when property is changed in userManagementTO object.
        /// It raises validation for UserManagementTO using validation block.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void UserManagementTO_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised both by the working copy and by each role item hooked in Initialize. Both
            // kinds of change are forwarded as a UserManagementTO change.
            OnPropertyChanged("UserManagementTO");
            // Set for any change on the working copy or on a role item, including the IsActivated
            // change made by the PasswordChanged setter. This handler only ever sets it to true.
            isOtherAttributesChanged = true;
            ValidateUserManagementTO();
            CheckErrorsAndWarnings();
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Method to check errors and warnings
        /// </summary>
        public void CheckErrorsAndWarnings()
        {
            // Checks if atleast one role is selected else it displays error at top of the dialog.
            CheckAtLeastOneRoleToBeDefined();

            // Checks if first name satisfies validation
            CheckFirstName();

            // Checks if last name satisfies validation
            CheckLastName();

            // Checks if username name satisfies validation
            CheckUserName();

            // Checks if email address satisfies validation
            CheckEmail();

            // Checks if first name and last name did not contain same set of characters
            CheckFirstNameAndLastName();

            // Checks if userId does not contain any repetitive characters sequences.
            CheckUserID();

            // Checks if the user name already exists.
            CheckIfUserAlreadyExist();

            // Checks if password is not empty when creating new user.
            CheckPasswordEmpty();

            // Checks if password does not contain whitespaces.
            CheckPasswordContainsWhitespaces();

            // Checks if password criteria matches as per the selected password policy.
            CheckPasswordCriteriaMatch();

            // Checks if password is not same as UserID.
            CheckPasswordAndUserIdAreSame();

            // Checks if password and Confirmation password are the same.
            CheckPasswordAndConfirmPassMatch();

            // Update the Password Properties on the Dialog to raise various property changed events.
            UpdatePasswordProperties();

            // Set the messages as per their priority.
            SetMessagePriority();

            if (IsNewDialog)
            {
                // Added after SetMessagePriority, so on the first pass it lands at the end of the
                // list. Later passes find it already present and SetMessagePriority reorders it
                // with the rest. OnOkayCommandCanExecute discounts it.
                AddError(passwordEmptyMessage);
            }

            // Re-evaluate the OK button.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Method checks if atleast one user role is defined among available user roles.
        /// </summary>
        private void CheckAtLeastOneRoleToBeDefined()
        {
            // No ticked role puts the error at the top. Otherwise it is removed.
            if (UserManagementTO.AvailableUserRoles.Where(availableRole => availableRole.IsUserRoleSelected == true).Count() < 1)
            {
                if (!Messages.Contains(atLeastOneRoleErrorMessage))
                {
                    // Inserted at the front rather than appended. SetMessagePriority keeps the
                    // relative order within a priority, so this message stays first among messages
                    // of equal priority.
                    Messages.Insert(0, atLeastOneRoleErrorMessage);
                }
            }
            else
            {
                RemoveError(atLeastOneRoleErrorMessage);
            }
        }

        /// <summary>
        /// Method checks whether first name satisfies necessary validation.
        /// </summary>
        private void CheckFirstName()
        {
            var firstNameError = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_FirstName_msg));

            if (string.IsNullOrEmpty(UserManagementTO.FirstName) || UserManagementTO.FirstName.Length > 50 || UserManagementTO.FirstName.Length < 1)
            {
                AddError(firstNameError);
            }
            else
            {
                RemoveError(firstNameError);
            }
        }

        /// <summary>
        /// Method checks whether last name satisfies necessary validation.
        /// </summary>
        private void CheckLastName()
        {
            var lastNameError = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_LastName_msg));

            if (string.IsNullOrEmpty(UserManagementTO.LastName) || UserManagementTO.LastName.Length > 50 || UserManagementTO.LastName.Length < 1)
            {
                AddError(lastNameError);
            }
            else
            {
                RemoveError(lastNameError);
            }
        }

        /// <summary>
        /// Method checks whether username satisfies necessary validation.
        /// </summary>
        private void CheckUserName()
        {
            bool nameEmpty = string.IsNullOrEmpty(UserManagementTO.UserName);

            // This mirrors ValidateNewUserName, but it runs for edits as well and fills the
            // message list instead of validation results.
            if (nameEmpty || UserManagementTO.UserName.Length > 40 || UserManagementTO.UserName.Length < 1)
            {
                AddError(userNameMessage);
            }
            else
            {
                RemoveError(userNameMessage);
            }

            // User name cannot contain empty spaces
            if (!nameEmpty && RegexHelper.EmptySpacesRegex.IsMatch(UserManagementTO.UserName))
            {
                AddError(userNameEmptySpaceMessage);
            }
            else
            {
                RemoveError(userNameEmptySpaceMessage);
            }

            // User name cannot start with backslash (\)
            if (!nameEmpty && blackRegex.IsMatch(UserManagementTO.UserName))
            {
                AddError(userNameStartsWithBackslashMessage);
            }
            else
            {
                RemoveError(userNameStartsWithBackslashMessage);
            }

            if (!nameEmpty && (UserManagementTO.UserName.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', ',' }) != -1))
            {
                AddError(userIDIllegalCharactersMessage);
            }
            else
            {
                RemoveError(userIDIllegalCharactersMessage);
            }
        }

        /// <summary>
        /// Method checks whether email address satisfies necessary validation.
        /// </summary>
        private void CheckEmail()
        {
            // List required as per user roles
            var emailAddressAdminMessage =
                new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_EmailAddressForAdmin_msg));

            var emailAddressMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_EmailAddress_msg));
            IList<string> requestedRoles = new List<string>();

            foreach (UserRolesInfo availableRole in UserManagementTO.AvailableUserRoles)
            {
                if (availableRole.IsUserRoleSelected)
                {
                    requestedRoles.Add(availableRole.UserRoleName);
                }
            }

            // Both email messages are cleared first so only the one for the current role set
            // reappears. Ticking a role that makes email mandatory swaps one message for the
            // other.
            RemoveError(emailAddressMessage);
            RemoveError(emailAddressAdminMessage);

            if (permissionProvider.IsEmailMandatory(requestedRoles))
            {
                if (string.IsNullOrEmpty(UserManagementTO.Email) || !regExEmailValidationExpression.IsMatch(UserManagementTO.Email) || !IsEmailLengthValid())
                {
                    AddError(emailAddressAdminMessage);
                }
            }

            // Don't rely on the framework's validation. The framework can't handle our need to defensively code
            // for empty address even when there isn't a validation error for it.
            else if (!string.IsNullOrEmpty(UserManagementTO.Email) && (!regExEmailValidationExpression.IsMatch(UserManagementTO.Email) || !IsEmailLengthValid()))
            {
                AddError(emailAddressMessage);
            }
        }

        /// <summary>
        /// Method checks whether first name and last name are proper.
        /// </summary>
        private void CheckFirstNameAndLastName()
        {
            var fullName = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_FirstNameAndLastNameError_msg));
            var words = new Regex(@"\w+", RegexOptions.IgnoreCase);
            string fullNameValue = UserManagementTO.FirstName + UserManagementTO.LastName;
            int fullNameResult = words.Matches(fullNameValue).OfType<Match>().Select(m => m.Value).Distinct().Count();

            // Checking if all first name and last name are not same set of characters
            if (fullNameResult == 3)
            {
                AddError(fullName);
            }
            else
            {
                RemoveError(fullName);
            }
        }

        /// <summary>
        /// Method checks whether user id is proper
        /// </summary>
        private void CheckUserID()
        {
            var userIdMessage =
                  new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_UserIdError_msg));

            var words = new Regex(@"\w+", RegexOptions.IgnoreCase);

            // Check if UserName contains distinct set of characters
            if (UserManagementTO.UserName != null)
            {
                if (words.Matches(UserManagementTO.UserName).OfType<Match>().Select(m => m.Value).Distinct().Count() == 3)
                {
                    AddError(userIdMessage);
                    // Returns early, so the removal below runs only when the name is null or does
                    // not have exactly three distinct words.
                    return;
                }
            }

            RemoveError(userIdMessage);
        }

        /// <summary>
        /// Determines whether user already exists.
        /// </summary>
        /// <returns>true | false</returns>
        private bool IsUserExists()
        {
            // Checking if user is already existing in database.
            return AllUserNameList.Any(userName => string.Compare(userName, UserManagementTO.UserName, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// Method checks whether user already exists.
        /// </summary>
        private void CheckIfUserAlreadyExist()
        {
            // Only new-user dialogs check for an existing name. For edits the message is always
            // removed, because the name would match the user being edited.
            if (!string.IsNullOrEmpty(UserManagementTO.UserName) && IsNewDialog)
            {
                // The match ignores case, so entering "Admin" when "admin" exists counts as taken.
                if (IsUserExists())
                {
                    AddError(userIDExist);
                }
                else
                {
                    RemoveError(userIDExist);
                }
            }
            else
            {
                RemoveError(userIDExist);
            }
        }

        /// <summary>
        /// Determines whether this instance password empty.
        /// </summary>
        private void CheckPasswordEmpty()
        {
            var passwordErrorMessage = new ValidationErrorMessageItem(
                      new RalsatraMessage(MessageKeys.Validation_InitialPass_msg));

            // Under the NoPassword policy an empty password is allowed.
            if (IsPasswordValidationNeeded() && string.IsNullOrEmpty(NewPassword.Password) && Container.Resolve<ISecurityConfiguration>().PasswordPolicyType !=
                PasswordPolicyType.NoPassword)
            {
                AddError(passwordErrorMessage);
            }
            else
            {
                RemoveError(passwordErrorMessage);
            }
        }

        /// <summary>
        /// Determines whether this instance password contains whitespaces.
        /// </summary>
        private void CheckPasswordContainsWhitespaces()
        {
            // Check if password does not contain any empty spaces
            if (IsPasswordValidationNeeded() && !string.IsNullOrEmpty(NewPassword.Password) &&
                Container.Resolve<ISecurityConfiguration>().PasswordPolicyType == PasswordPolicyType.Strong &&
                RegexHelper.EmptySpacesRegex.IsMatch(NewPassword.Password))
            {
                // Here whitespace is an error only under the Strong policy. It is reported through
                // passwordAndConfirmPassMatchMessageMessage.
                AddError(passwordAndConfirmPassMatchMessageMessage);
            }
            else
            {
                RemoveError(passwordAndConfirmPassMatchMessageMessage);
            }
        }

        /// <summary>
        /// Determines whether the password criteria match.
        /// </summary>
        private void CheckPasswordCriteriaMatch()
        {
            // If Password does not match the criteria of the password policy then an error is displayed
            if (IsPasswordValidationNeeded() && !String.IsNullOrEmpty(NewPassword.Password))
            {
                PasswordPolicyType passwordPolicyType = Container.Resolve<ISecurityConfiguration>().PasswordPolicyType;
                bool validPassword = PasswordValidator.Validate(NewPassword.Password, passwordPolicyType);

                // Exactly one policy message is added and the method returns, skipping the
                // removals below. All three messages are removed only when the password is valid,
                // empty, or not under validation.
                if (!validPassword)
                {
                    // Request to display corresponding error message based on the passwordPolicyType.
                    // Default error message is displayed when passwordPolicyType is something other than 'Basic' and 'Strong passwords'
                    if (passwordPolicyType == PasswordPolicyType.Basic)
                    {
                        AddError(passwordLengthOrComplexityMessage);
                        return;
                    }
                    else if (passwordPolicyType == PasswordPolicyType.Strong)
                    {
                        AddError(strongPasswordMessage);
                        return;
                    }
                    else
                    {
                        AddError(tooLongAndTooShortMessage);
                        return;
                    }
                }
            }

            RemoveError(passwordLengthOrComplexityMessage);
            RemoveError(strongPasswordMessage);
            RemoveError(tooLongAndTooShortMessage);
        }

        /// <summary>
        /// Determines whether this instance password and user Id is same.
        /// </summary>
        private void CheckPasswordAndUserIdAreSame()
        {
            var passwordAndUserAreSameMessage =
                             new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_PassExistAsUserId_msg));

            // Equals is case-sensitive, so the password "Admin" for user "admin" passes.
            if (UserManagementTO != null && UserManagementTO.UserName != null && NewPassword != null && NewPassword.Password != null && NewPassword.Password.Equals(UserManagementTO.UserName))
            {
                AddError(passwordAndUserAreSameMessage);
            }
            else
            {
                RemoveError(passwordAndUserAreSameMessage);
            }
        }

        /// <summary>
        /// Determines whether this instance password and confirm password match.
        /// </summary>
        private void CheckPasswordAndConfirmPassMatch()
        {
            var passwordAndConfirmPassMatchMessage =
                new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_ConfirmPass_msg));

            // ValidateConfirmPassword treats a null password as empty, so two empty fields count
            // as a match.
            if (ConfirmPassword != null && !String.IsNullOrEmpty(ValidateConfirmPassword()))
            {
                AddError(passwordAndConfirmPassMatchMessage);
            }
            else
            {
                RemoveError(passwordAndConfirmPassMatchMessage);
            }
        }

        /// <summary>
        /// Add error to the Error Collection.
        /// </summary>
        /// <param name="error">Error/Message to be added.</param>
        private void AddError(MessageItem error)
        {
            // Contains prevents duplicates. Several Check methods build a fresh
            // ValidationErrorMessageItem on every call. Finding an earlier copy therefore depends
            // on MessageItem equality matching items with the same message, not the same
            // reference.
            if (!Messages.Contains(error))
            {
                Messages.Add(error);
            }
        }

        /// <summary>
        /// Remove error from the Error Collection.
        /// </summary>
        /// <param name="error">Error/Message to be removed.</param>
        private void RemoveError(MessageItem error)
        {
            // Removing an item that is absent is a no-op. Every Check method can therefore call
            // this unconditionally on its success path.
            if (Messages.Contains(error))
            {
                Messages.Remove(error);
            }
        }

        /// <summary>
        /// Set the priority for the messages
        /// </summary>
        private void SetMessagePriority()
        {
            // Order the messages from the highest priority to the lowest priority
            var tempMessages = new RalsatraObservableCollection<MessageItem>();
            // Where preserves the current order, so this is a stable sort by the four priorities.
            // Only these four values are copied back, so an item with any other priority is gone
            // after Clear.
            tempMessages.AddRange(Messages.Where(m => m.Priority == MessagePriority.VeryImportant));
            tempMessages.AddRange(Messages.Where(m => m.Priority == MessagePriority.Important));
            tempMessages.AddRange(Messages.Where(m => m.Priority == MessagePriority.Normal));
            tempMessages.AddRange(Messages.Where(m => m.Priority == MessagePriority.Low));

            // The same Messages instance is emptied and refilled. Observers see removals and
            // additions, not a replaced list.
            Messages.Clear();
            Messages.AddRange(tempMessages);
        }

        /// <summary>
        /// Determines whether the password fields have to be validated.
        /// </summary>
        /// <returns><c>true</c> if a password is given for a new user or a changed password; otherwise <c>false</c>.</returns>
        private bool IsPasswordValidationNeeded()
        {
            // Password rules apply only when creating a user or once PasswordChanged is set. An
            // untouched edit ignores the password fields.
            return NewPassword != null && (PasswordChanged || IsNewDialog);
        }

        /// <summary>
        /// Determines whether the view is valid.
        /// </summary>
        /// <param name="results">Validation Results</param>
        [SelfValidation]
        public void ValidatePassword(ValidationResults results)
        {
            // Takes care of UI validation, do not take care of complexity rules of the validation objects
            if (IsPasswordValidationNeeded())
            {
                PasswordPolicyType passwordPolicyType = Container.Resolve<ISecurityConfiguration>().PasswordPolicyType;

                // The self-validation path repeats the empty, policy and user-name rules, so a
                // save that bypasses the disabled button is still checked.
                if (string.IsNullOrEmpty(NewPassword.Password) && passwordPolicyType != PasswordPolicyType.NoPassword)
                {
                    results.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Validation_InitialPass_msg), this, "NewPassword", string.Empty, null));
                }
                else if (!string.IsNullOrEmpty(NewPassword.Password))
                {
                    // In this path whitespace is rejected under every policy except Basic.
                    if (passwordPolicyType != PasswordPolicyType.Basic && RegexHelper.EmptySpacesRegex.IsMatch(NewPassword.Password))
                    {
                        results.AddResult(new ValidationResult(passwordAndConfirmPassMatchMessageMessage.RalsatraMessage, this, "NewPassword", string.Empty, null));
                    }

                    if (!PasswordValidator.Validate(NewPassword.Password, passwordPolicyType))
                    {
                        // The validation is repeated to ensure that the password is still valid if it is saved even when the Save button is disabled by pressing the Enter key.

                        // Request to display corresponding error message based on the passwordPolicyType.
                        // Default error message is displayed when passwordPolicyType is something other than 'Basic' and 'Strong passwords'
                        if (passwordPolicyType == PasswordPolicyType.Basic)
                        {
                            results.AddResult(new ValidationResult(passwordLengthOrComplexityMessage.RalsatraMessage, this, "NewPassword", string.Empty, null));
                        }
                        else if (passwordPolicyType == PasswordPolicyType.Strong)
                        {
                            results.AddResult(new ValidationResult(strongPasswordMessage.RalsatraMessage, this, "NewPassword", string.Empty, null));
                        }
                        else
                        {
                            results.AddResult(new ValidationResult(tooLongAndTooShortMessage.RalsatraMessage, this, "NewPassword", string.Empty, null));
                        }
                    }

                    // Password and User Id cannot be same.
                    if (NewPassword.Password.Equals(UserManagementTO.UserName))
                    {
                        results.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Validation_PassExistAsUserId_msg), this, "NewPassword", string.Empty, null));
                    }
                }
            }

            // Password and ConfirmPassword fields are validated here.
            if (ConfirmPassword != null)
            {
                // The confirm field is checked whenever it exists, regardless of
                // IsPasswordValidationNeeded.
                string validationMessage = null;
                validationMessage = ValidateConfirmPassword();

                if (!string.IsNullOrEmpty(validationMessage))
                {
                    results.AddResult(new ValidationResult(validationMessage, this, "ConfirmPassword", string.Empty, null));
                }
            }
        }

        /// <summary>
        /// Validates if password is same as confirm password
        /// </summary>
        /// <returns>Error message which should be displayed.</returns>
        private string ValidateConfirmPassword()
        {
            string validationMessage = null;
            // NewPassword must be non-null here; callers null-check only ConfirmPassword.
            string newpassword = NewPassword.Password ?? string.Empty;

            // This is an ordinal comparison, so case and every character must match.
            if (string.Compare(((ConfirmPassword.Password ?? string.Empty)), newpassword, StringComparison.Ordinal) != 0)
            {
                validationMessage = Resources.Messages.Validation_ConfirmPass_msg;
            }

            return validationMessage;
        }

        /// <summary>
        /// Updates various properties that are related to the password fields
        /// </summary>
        public void UpdatePasswordProperties()
        {
            // The indexer yields the validation message for the named property. A null or empty
            // message means valid and sets the matching Is...Valid flag.
            string newPasswordValidationMessage = this[@"NewPassword"];
            string newPasswordConfirmationValidationMessage = this[@"ConfirmPassword"];

            IsNewPasswordValid = string.IsNullOrEmpty(newPasswordValidationMessage);
            NewPasswordValidationMessage = newPasswordValidationMessage;

            IsNewPasswordConfirmationValid = string.IsNullOrEmpty(newPasswordConfirmationValidationMessage);
            NewPasswordConfirmationValidationMessage = newPasswordConfirmationValidationMessage;
        }

        /// <summary>
        /// Sets up the commands for this view model.
        /// </summary>
        private void CreateLocalCommands()
        {
            OkayCommand = new RalsatraParameterCommand<MessageBoxResult>(this, OnOkayCommand, OnOkayCommandCanExecute);
        }

        /// <summary>
        /// Reevaluates the commands can execute.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            OkayCommand.RaiseCanExecuteChanged();
        }
        #endregion
    }
}
