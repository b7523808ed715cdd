/*
 * Backs a non-modal change-password dialog. Show records the user and, optionally, an already
 * known current password, then shows the dialog. Each edit of the three password properties
 * reaches the PropertyChanged handler attached in OnActivate, which leaves edit mode and runs
 * SetValidation. SetValidation calls Validate and turns the results, keyed by property name by the
 * self-validation method ValidateNewPasswords, into validity flags and messages. Those flags gate
 * ChangePasswordCommand, whose handler calls the authentication service and reacts to the returned
 * status with audit entries, dialogs, cleared fields, closing or ending the session.
 */
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
    using Ralsatra.ApplicationFramework.Foundation.Controllers;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.ApplicationFramework.Presentation.Regions;
    using Ralsatra.ApplicationFramework.Presentation.Resources;
    using Ralsatra.MitavikAuth.Model;
    using Ralsatra.MitavikAuth.Services;
    using Ralsatra.Theme.Utility;
    using LogMessageKeys = Ralsatra.ApplicationFramework.Presentation.Resources.LogMessages.MessageKeys;
    using MessageKeys = Ralsatra.ApplicationFramework.Presentation.Resources.Messages.MessageKeys;

    [HasSelfValidationAttribute]
    public partial class ChangePasswordViewModel : NonModalDialogViewModelBase, IChangePasswordViewModel
    {
        private readonly IAuthenticationService authenticationService;
        /// <summary>
        /// Display list that mirrors the validation results; ValidateNewPasswords clears and
        /// refills it on every run, so it holds only the last run's messages.
        /// </summary>
        private readonly ObservableCollection<MessageItem> _errorMessages;
        /// <summary>
        /// Created once and reused: every whitespace failure adds this same instance to
        /// _errorMessages and takes its message for the validation result.
        /// </summary>
        private readonly ValidationErrorMessageItem _newPasswordPasswordEmptySpace;
        /// <summary>
        /// Decides which checks ValidateNewPasswords applies: NoPassword skips the empty-field
        /// checks, Strong skips the whitespace check, and the policy picks the too-weak text.
        /// </summary>
        private PasswordPolicyType _passwordPolicyCategory;
        private string oldPassword;
        private bool isOldPasswordValid;
        private string oldPasswordValidationMessage;
        private string newPassword;
        private bool isNewPasswordValid;
        private string newPasswordValidationMessage;
        private string newPasswordConfirmation;
        private bool isNewPasswordConfirmationValid;
        private string newPasswordConfirmationValidationMessage;
        /// <summary>
        /// Set only by Show; while it is null or empty, OnChangePasswordCommand returns without
        /// doing anything.
        /// </summary>
        private string currentUser;
        private bool showOldPassword;
        private string caption;
        /// <summary>
        /// While true, ValidateNewPasswords clears the error list and returns before any check. The
        /// PropertyChanged handler sets it false, and OnViewLoaded sets it true again.
        /// </summary>
        private bool isInEditMode = true;
        /// <summary>
        /// Set when ValidateNewPasswords swallows an exception that is or contains a
        /// PersistenceException; OnPersistenceExceptionOccurrence consumes it by throwing on the
        /// next password edit or view load.
        /// </summary>
        private bool isInPersistenceExceptionMode;
        /// <summary>
        /// Starts as the default change-password region; the three-argument Show replaces it before
        /// showing.
        /// </summary>
        private string dialogRegionName;
        private RalsatraCommand changePasswordCommand;

        public ChangePasswordViewModel(IUnityContainer container, IAuthenticationService authenticationService)
            : base(container)
        {
            this._newPasswordPasswordEmptySpace = new ValidationErrorMessageItem(new RalsatraMessage(Resources.ErrorMessages.MessageKeys.Validation_Password_MustNotContainWhitespaces_msg));
            this.authenticationService = authenticationService;
            // The command is created first because ReevaluateCommandsCanExecute calls
            // RaiseCanExecuteChanged on it and would fail on null.
            this.CreateLocalCommands();

            this.DisplayName = Labels.ChangePasswordView_HeaderRegular;
            this.isInEditMode = true;
            this.isInPersistenceExceptionMode = false;
            this._errorMessages = new ObservableCollection<MessageItem>();
            this.dialogRegionName = RegionNames.ChangePasswordDialogRegion;
            // The policy is copied once here, so a later change to the security configuration does
            // not reach an instance that already exists.
            ISecurityConfiguration securityConfig = Container.Resolve<ISecurityConfiguration>();
            this._passwordPolicyCategory = securityConfig.PasswordPolicyType;
        }

        /// <summary>
        /// Attaches the validation handler and resets the three flags to valid, so the command
        /// starts enabled. The first two flags are written to their fields and raise no
        /// notification; the confirmation flag goes through its setter and notifies.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.PropertyChanged += this.ChangePasswordViewModel_PropertyChanged;
            this.isOldPasswordValid = true;
            this.isNewPasswordValid = true;
            this.IsNewPasswordConfirmationValid = true;
        }

        /// <summary>
        /// Reacts only to the three password properties. The flag and message notifications that
        /// SetValidation raises are ignored here, so validation does not re-enter itself.
        /// </summary>
        private void ChangePasswordViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == TypeHelper.NameOf(() => this.NewPassword) || e.PropertyName == TypeHelper.NameOf(() => this.NewPasswordConfirmation) || e.PropertyName == TypeHelper.NameOf(() => this.OldPassword))
            {
                // Leaving edit mode lets ValidateNewPasswords run its checks from now on.
                this.isInEditMode = false;
                this.SetValidation();
            }
        }

        /// <summary>
        /// Splits the validation results by Key, the property name ValidateNewPasswords stores in
        /// each result. Example: NewPassword "x" with an empty confirmation gives two
        /// confirmation-keyed results, the empty one and the mismatch.
        /// IsNewPasswordConfirmationValid then becomes false, and its message holds both texts on
        /// separate lines.
        /// </summary>
        private void SetValidation()
        {
            ValidationResults result = this.Validate();
            this.IsNewPasswordValid = !result.Any(v => v.Key == TypeHelper.NameOf(() => this.NewPassword));
            this.IsNewPasswordConfirmationValid = !result.Any(v => v.Key == TypeHelper.NameOf<string>(() => this.NewPasswordConfirmation));
            // The old-password flag is set valid whatever the results say. Its message below
            // therefore ends up null, and the command's availability rests on the two new-password
            // flags.
            this.IsOldPasswordValid = true;

            IEnumerable<string> newPasswordValidationMessages = from v in result where v.Key == TypeHelper.NameOf(() => this.NewPassword) select v.Message;
            IEnumerable<string> newPasswordConfirmMessages = from v in result where v.Key == TypeHelper.NameOf<string>(() => this.NewPasswordConfirmation) select v.Message;
            IEnumerable<string> oldPasswordValidationMessages = from v in result where v.Key == TypeHelper.NameOf(() => this.OldPassword) select v.Message;

            // A valid field gets null rather than an empty string, which clears any earlier
            // message.
            this.NewPasswordValidationMessage = this.IsNewPasswordValid ? null : string.Join(Environment.NewLine, newPasswordValidationMessages);
            this.NewPasswordConfirmationValidationMessage = this.IsNewPasswordConfirmationValid ? null : string.Join(Environment.NewLine, newPasswordConfirmMessages);
            this.OldPasswordValidationMessage = this.IsOldPasswordValid ? null : string.Join(Environment.NewLine, oldPasswordValidationMessages);
        }

        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();
            // In edit mode the SetValidation below gets no self-validation results, so flags and
            // messages are refreshed from a clean state.
            this.isInEditMode = true;

            this.SetValidation();

            // This notification reaches ChangePasswordViewModel_PropertyChanged when that handler
            // is attached, which turns edit mode off and validates again with every check.
            // IsCommandBarVisible is raised so the view rereads it.
            this.OnPropertyChanged(TypeHelper.NameOf(() => this.OldPassword));
            this.OnPropertyChanged(TypeHelper.NameOf(() => this.IsCommandBarVisible));

            // Throws if an earlier validation swallowed a PersistenceException; the flag is
            // cleared first, so it is thrown only once.
            this.OnPersistenceExceptionOccurrence();
            this.ReevaluateCommandsCanExecute();
        }

        #region public properties
        public string NewPassword
        {
            get { return this.newPassword; }
            set
            {
                // Assigning an equal value, including null to null, does nothing: no validation,
                // no exception check and no command refresh.
                if (value != this.newPassword)
                {
                    this.newPassword = value;

                    // Order matters here. This notification runs the validation handler, which
                    // updates the validity flags before ReevaluateCommandsCanExecute reads them. A
                    // pending persistence exception thrown in between skips the command refresh
                    // for this edit.
                    this.OnPropertyChanged(TypeHelper.NameOf(() => this.NewPassword));
                    this.OnPropertyChanged(TypeHelper.NameOf(() => this.IsCommandBarVisible));

                    // Set the property in pending mode for the exception cases - used for client error handling
                    this.OnPersistenceExceptionOccurrence();

                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Written by SetValidation and read through its field by
        /// OnChangePasswordCommandCanExecute; the setter notifies only on an actual change.
        /// </summary>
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
                    OnPropertyChanged(TypeHelper.NameOf(() => IsNewPasswordValid));
                }
            }
        }

        public string NewPasswordValidationMessage
        {
            get
            {
                return newPasswordValidationMessage;
            }

            set
            {
                if (newPasswordValidationMessage != value)
                {
                    newPasswordValidationMessage = value;
                    OnPropertyChanged(TypeHelper.NameOf(() => NewPasswordValidationMessage));
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as NewPassword: notify and validate through the handler, check
        /// for a pending persistence exception, then refresh the command.
        /// </summary>
        public string NewPasswordConfirmation
        {
            get { return this.newPasswordConfirmation; }
            set
            {
                if (value != this.newPasswordConfirmation)
                {
                    this.newPasswordConfirmation = value;

                    this.OnPropertyChanged(TypeHelper.NameOf(() => this.NewPasswordConfirmation));
                    this.OnPropertyChanged(TypeHelper.NameOf(() => this.IsCommandBarVisible));

                    // Set the property in pending mode for the exception cases - used for client error handling
                    this.OnPersistenceExceptionOccurrence();

                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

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
                    OnPropertyChanged(TypeHelper.NameOf(() => IsNewPasswordConfirmationValid));
                }
            }
        }

        public string NewPasswordConfirmationValidationMessage
        {
            get
            {
                return newPasswordConfirmationValidationMessage;
            }

            set
            {
                if (newPasswordConfirmationValidationMessage != value)
                {
                    newPasswordConfirmationValidationMessage = value;
                    OnPropertyChanged(TypeHelper.NameOf(() => NewPasswordConfirmationValidationMessage));
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as NewPassword. Show writes the backing field directly, so a
        /// password passed there skips this setter and its validation.
        /// </summary>
        public string OldPassword
        {
            get { return this.oldPassword; }
            set
            {
                if (value != this.oldPassword)
                {
                    this.oldPassword = value;

                    this.OnPropertyChanged(TypeHelper.NameOf(() => this.OldPassword));
                    this.OnPropertyChanged(TypeHelper.NameOf(() => this.IsCommandBarVisible));

                    // Set the property in pending mode for the exception cases - used for client error handling
                    this.OnPersistenceExceptionOccurrence();

                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        public bool IsOldPasswordValid
        {
            get
            {
                return isOldPasswordValid;
            }

            set
            {
                if (isOldPasswordValid != value)
                {
                    isOldPasswordValid = value;
                    OnPropertyChanged(TypeHelper.NameOf(() => IsOldPasswordValid));
                }
            }
        }

        public string OldPasswordValidationMessage
        {
            get
            {
                return oldPasswordValidationMessage;
            }

            set
            {
                if (oldPasswordValidationMessage != value)
                {
                    oldPasswordValidationMessage = value;
                    OnPropertyChanged(TypeHelper.NameOf(() => OldPasswordValidationMessage));
                }
            }
        }

        /// <summary>
        /// The collection reference never changes; only its contents are replaced by
        /// ValidateNewPasswords.
        /// </summary>
        public ObservableCollection<MessageItem> ErrorMessages
        {
            get
            {
                return _errorMessages;
            }
        }

        /// <summary>
        /// Show sets this true only when no current password is passed. OnChangePasswordCommand
        /// also reads it to decide whether to clear the current password after a reused-password
        /// rejection.
        /// </summary>
        public bool ShowOldPassword
        {
            get
            {
                return this.showOldPassword;
            }

            set
            {
                if (showOldPassword != value)
                {
                    this.showOldPassword = value;
                    this.OnPropertyChanged(TypeHelper.NameOf(() => this.ShowOldPassword));
                }
            }
        }

        /// <summary>
        /// Set by Show together with ShowOldPassword: the regular header when the user types the
        /// current password, the expired header when it was passed in.
        /// </summary>
        public string Caption
        {
            get
            {
                return this.caption;
            }

            set
            {
                if (this.caption != value)
                {
                    this.caption = value;
                    this.OnPropertyChanged(TypeHelper.NameOf(() => this.Caption));
                }
            }
        }

        /// <summary>
        /// Returns the last region given to the three-argument Show, or the default set in the
        /// constructor.
        /// </summary>
        protected override string DialogRegionName
        {
            get
            {
                return this.dialogRegionName;
            }
        }
        #endregion public properties

        #region public methods
        /// <summary>
        /// Rejects an empty user as well as null, both with ArgumentNullException. The known
        /// password goes straight into the field, bypassing the OldPassword setter. Example:
        /// Show("u", null) shows the current-password field with the regular header; Show("u", "p")
        /// hides it and uses the expired header.
        /// </summary>
        public void Show(string user, string password)
        {
            if (string.IsNullOrEmpty(user))
            {
                throw new ArgumentNullException("user");
            }

            this.currentUser = user;
            this.oldPassword = password;

            // Display "Current Password"-field if no password is passed
            this.ShowOldPassword = password == null;

            this.Caption = this.ShowOldPassword ? Labels.ChangePasswordView_HeaderRegular : Labels.ChangePasswordView_HeaderExpired;

            this.Show();
        }

        /// <summary>
        /// Replaces the region before delegating, so it applies to this display and every later one
        /// until it is changed again.
        /// </summary>
        public void Show(string user, string password, string dialogRegionName)
        {
            this.dialogRegionName = dialogRegionName;
            this.Show(user, password);
        }

        /// <summary>
        /// Adds results keyed by property name for SetValidation and mirrors each one as a message
        /// item in ErrorMessages. Checks run independently, so one field can collect several
        /// results. Any exception is swallowed. One that is or contains a PersistenceException is
        /// remembered and rethrown later by OnPersistenceExceptionOccurrence.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Behavior is same for all exceptions")]
        [SelfValidation]
        public void ValidateNewPasswords(ValidationResults results)
        {
            try
            {
                // The clear comes before the edit-mode exit, so a run in edit mode also empties
                // the displayed errors.
                this._errorMessages.Clear();

                if (this.isInEditMode)
                {
                    return;
                }

                // Under the NoPassword policy an empty new password is allowed. Under any other
                // policy it fails here, and the whitespace check below is then skipped.
                if (string.IsNullOrEmpty(this.NewPassword) && this._passwordPolicyCategory != PasswordPolicyType.NoPassword)
                {
                    RalsatraMessage message = new RalsatraMessage(Resources.ErrorMessages.MessageKeys.ChangePassword_NewPasswordIsEmpty);
                    results.AddResult(new ValidationResult(message, null, TypeHelper.NameOf(() => this.NewPassword), TypeHelper.NameOf<ChangePasswordViewModel>(c => ValidateNewPasswords(null)), null));
                    this._errorMessages.Add(new ValidationErrorMessageItem(message));
                }
                else if (this._passwordPolicyCategory != PasswordPolicyType.Strong && this.NewPassword != null && RegexHelper.EmptySpacesRegex.IsMatch(this.NewPassword))
                {
                    // Reached only when the empty check did not fire, and never under the Strong
                    // policy.
                    results.AddResult(new ValidationResult(this._newPasswordPasswordEmptySpace.RalsatraMessage, null, TypeHelper.NameOf(() => this.NewPassword), TypeHelper.NameOf<ChangePasswordViewModel>(c => ValidateNewPasswords(null)), null));
                    this._errorMessages.Add(this._newPasswordPasswordEmptySpace);
                }

                // Emptiness of the confirmation is checked on its own. A filled new password with
                // an empty confirmation therefore also gets the mismatch result below, and both
                // land under the confirmation key.
                if (string.IsNullOrEmpty(this.NewPasswordConfirmation) && this._passwordPolicyCategory != PasswordPolicyType.NoPassword)
                {
                    RalsatraMessage message = new RalsatraMessage(Resources.ErrorMessages.MessageKeys.ChangePassword_NewPasswordConfIsEmpty);
                    results.AddResult(new ValidationResult(message, null, TypeHelper.NameOf(() => this.NewPasswordConfirmation), TypeHelper.NameOf<ChangePasswordViewModel>(c => ValidateNewPasswords(null)), null));
                    this._errorMessages.Add(new ValidationErrorMessageItem(message));
                }

                // The comparison runs unless both values are null or empty. Null against "" is not
                // a mismatch, while "x" against null is.
                if (!(string.IsNullOrEmpty(this.NewPassword) && string.IsNullOrEmpty(this.NewPasswordConfirmation)))
                {
                    if (this.NewPassword != this.NewPasswordConfirmation)
                    {
                        RalsatraMessage message = new RalsatraMessage(Resources.ErrorMessages.MessageKeys.ChangePassword_NewPasswordAndConfirmationMismatch);
                        results.AddResult(new ValidationResult(message, null, TypeHelper.NameOf(() => this.NewPasswordConfirmation), TypeHelper.NameOf<ChangePasswordViewModel>(c => ValidateNewPasswords(null)), null));
                        this._errorMessages.Add(new ValidationErrorMessageItem(message));
                    }
                }

                // Strength is checked only for a non-empty password, against the policy. The first
                // text covers any policy other than Basic and NoPassword, which replace it with
                // their own.
                if (!string.IsNullOrEmpty(this.NewPassword) && !PasswordValidator.Validate(this.NewPassword, this._passwordPolicyCategory))
                {
                    RalsatraMessage errorMessage = new RalsatraMessage(MessageKeys.ChangePassword_NewPasswordTooWeak, Messages.ChangePassword_NewStrongPasswordTooWeak);
                    if (this._passwordPolicyCategory == PasswordPolicyType.Basic)
                    {
                        errorMessage = new RalsatraMessage(MessageKeys.ChangePassword_NewPasswordTooWeak, MessageKeys.ChangePassword_NewSofterPasswordTooWeak);
                    }
                    else if (this._passwordPolicyCategory == PasswordPolicyType.NoPassword)
                    {
                        errorMessage = new RalsatraMessage(MessageKeys.ChangePassword_NewPasswordTooWeak, MessageKeys.ChangePassword_NewNoPasswordTooWeak);
                    }
                    results.AddResult(new ValidationResult(errorMessage, null, TypeHelper.NameOf(() => this.NewPassword), TypeHelper.NameOf<ChangePasswordViewModel>(c => ValidateNewPasswords(null)), null));
                    this._errorMessages.Add(new ValidationErrorMessageItem(errorMessage));
                }

                // As with the new password, NoPassword accepts an empty current password.
                if (string.IsNullOrEmpty(this.OldPassword) && this._passwordPolicyCategory != PasswordPolicyType.NoPassword)
                {
                    RalsatraMessage message = new RalsatraMessage(Resources.ErrorMessages.MessageKeys.ChangePassword_OldPasswordIsEmpty);
                    results.AddResult(new ValidationResult(message, null, TypeHelper.NameOf(() => this.OldPassword), TypeHelper.NameOf<ChangePasswordViewModel>(c => ValidateNewPasswords(null)), null));
                    this._errorMessages.Add(new ValidationErrorMessageItem(message));
                }

                // Rejects reusing the current password, and also both being null or empty, even
                // under NoPassword. Example: new null and old "" differ as strings, but both count
                // as empty, so this error is added.
                if (this.NewPassword == this.OldPassword || (string.IsNullOrEmpty(this.NewPassword) && string.IsNullOrEmpty(this.OldPassword)))
                {
                    RalsatraMessage message = new RalsatraMessage(Resources.ErrorMessages.MessageKeys.ChangePassword_NewPasswordAndOldMatch);
                    results.AddResult(new ValidationResult(message, null, TypeHelper.NameOf(() => this.NewPassword), TypeHelper.NameOf<ChangePasswordViewModel>(c => ValidateNewPasswords(null)), null));
                    this._errorMessages.Add(new ValidationErrorMessageItem(message));
                }
            }
            catch (Exception ex)
            {
                // Other exceptions are dropped without trace, keeping whatever results were added
                // before the failure.
                if (ex.IsOrContainsExceptionOfType<PersistenceException>())
                {
                    this.isInPersistenceExceptionMode = true;
                }
            }
        }

        /// <summary>
        /// Throws once per remembered persistence failure: the flag is cleared before the throw, so
        /// the next call passes. It is called from the password setters and OnViewLoaded, so the
        /// exception surfaces from that setter or load.
        /// </summary>
        private void OnPersistenceExceptionOccurrence()
        {
            if (this.isInPersistenceExceptionMode)
            {
                this.isInPersistenceExceptionMode = false;
                throw new PersistenceException(new FixedValueRalsatraMessage("Test"));
            }
        }
        #endregion public methods

        #region protected methods
        /// <summary>
        /// Returns true unconditionally; suppressing errors while editing is handled through
        /// isInEditMode instead.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Binds the command's execute and can-execute delegates to the private handlers below; it
        /// is called once from the constructor.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.ChangePasswordCommand = new RalsatraCommand(this, arg => this.OnChangePasswordCommand(arg), arg => this.OnChangePasswordCommandCanExecute(arg));
        }
        #endregion protected methods

        #region commands
        public RalsatraCommand ChangePasswordCommand
        {
            get { return this.changePasswordCommand; }

            private set
            {
                this.changePasswordCommand = value;
            }
        }

        /// <summary>
        /// Sends the current and new password to the authentication service and handles the
        /// returned status. The ifs are separate, but the status is a single value, so at most one
        /// branch runs. A status not handled here leaves the dialog open with no reaction.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Dispose occurs in 2 different if statements that would never be executed together")]
        private void OnChangePasswordCommand(EmptyCommandArgument arg)
        {
            // currentUser is set only by Show, so the command does nothing before Show has run.
            if (string.IsNullOrEmpty(this.currentUser))
            {
                return;
            }

            var result = this.authenticationService.ChangePassword(this.OldPassword, this.NewPassword, this.currentUser);

            // On success the dialog result and audit entry are written before closing, and the
            // user list is refreshed after the close.
            if (result.Status == AuthenticationStatus.PasswordChanged)
            {
                this.DialogResult = MessageBoxResult.OK;
                this.Container.Resolve<IAuditTrailLogger>().LogUserChanges(this.currentUser, new RalsatraMessage(LogMessageKeys.ChangePassword_Success_adt, this.currentUser));
                this.Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                    new RalsatraMessage(MessageKeys.ChangePassword_Successful_Message),
                    Messages.ChangePassword_Successful_Caption);
                this.Close();

                // =>update of UserList
                this.Container.Resolve<IRemoteStateMonitorController>().UpdateUsersFromLocalUserManagement();
            }

            // A wrong current password clears all three fields, including a current password that
            // Show supplied and that stays hidden.
            if (result.Status == AuthenticationStatus.UsernameOrPasswordIsNotCorrect)
            {
                this.Container.Resolve<IAuditTrailLogger>().LogUserChanges(this.currentUser, new RalsatraMessage(LogMessageKeys.ChangePassword_InvalidOldPassword_adt, this.currentUser));

                this.Container.Resolve<IErrorDialogViewModel>().ShowError(
                    new RalsatraMessage(MessageKeys.ChangePassword_WrongPassword),
                    Messages.ChangePassword_WrongPassword_Caption);

                this.TriggerOldPasswordClear();
                this.TriggerNewPasswordsClear();
            }

            // A deactivated account cancels and closes the dialog, then ends the session and
            // restarts log-on.
            if (result.Status == AuthenticationStatus.UserIsDeactivated)
            {
                this.Container.Resolve<IAuditTrailLogger>().LogUserChanges(this.currentUser, new RalsatraMessage(LogMessageKeys.ChangePassword_UserDeactivated_adt, this.currentUser));

                this.Container.Resolve<IDeactivatedUserDialogViewModel>().ShowDialog(
                    new RalsatraMessage(MessageKeys.Login_AccountDeactivated),
                    this.currentUser);

                this.DialogResult = MessageBoxResult.Cancel;
                this.Close();

                // End session
                this.Container.Resolve<ISessionController>().EndSession();

                this.Container.Resolve<IApplicationCommands>().LogOnCommand.Execute(EmptyCommandArgument.Empty);
            }

            // Same flow as deactivation, with the too-many-attempts message and its own audit key.
            if (result.Status == AuthenticationStatus.LockedByWrongPasswordCounter)
            {
                this.Container.Resolve<IAuditTrailLogger>().LogUserChanges(this.currentUser, new RalsatraMessage(LogMessageKeys.ChangePassword_OldPasswordWrongTooManyTimes_adt, this.currentUser));

                this.Container.Resolve<IDeactivatedUserDialogViewModel>().ShowDialog(
                    new RalsatraMessage(MessageKeys.Login_WrongPasswordEnteredTooManyTimes),
                    this.currentUser);

                this.DialogResult = MessageBoxResult.Cancel;
                this.Close();

                // End session
                this.Container.Resolve<ISessionController>().EndSession();

                this.Container.Resolve<IApplicationCommands>().LogOnCommand.Execute(EmptyCommandArgument.Empty);
            }

            // A reused password clears the current password only when the user typed it. When Show
            // supplied it, it is kept for the next attempt. The new fields are always cleared.
            if (result.Status == AuthenticationStatus.UsedNewPasswordBefore)
            {
                this.Container.Resolve<IAuditTrailLogger>().LogUserChanges(this.currentUser, new RalsatraMessage(LogMessageKeys.ChangePassword_NewPasswordAlreadyUsed_adt, this.currentUser));

                this.Container.Resolve<IErrorDialogViewModel>().ShowError(
                    new RalsatraMessage(Resources.ErrorMessages.MessageKeys.ChangePassword_NewPasswordUsedBefore),
                    Messages.Login_ErrorCaption);

                if (this.ShowOldPassword)
                {
                    this.TriggerOldPasswordClear();
                }
                this.TriggerNewPasswordsClear();
            }

            // Handled like UsedNewPasswordBefore with the same audit key; the message also carries
            // the history size from IPasswordHistoryService.
            if (result.Status == AuthenticationStatus.InPasswordHistory)
            {
                this.Container.Resolve<IAuditTrailLogger>().LogUserChanges(this.currentUser, new RalsatraMessage(LogMessageKeys.ChangePassword_NewPasswordAlreadyUsed_adt, this.currentUser));

                var passwordHistoryService = this.Container.Resolve<IPasswordHistoryService>();
                this.Container.Resolve<IErrorDialogViewModel>().ShowError(
                    new RalsatraMessage(Resources.ErrorMessages.MessageKeys.ChangePassword_NewPasswordPartOfPasswordHistory, passwordHistoryService.HistorySize),
                    Messages.Login_ErrorCaption);

                if (this.ShowOldPassword)
                {
                    this.TriggerOldPasswordClear();
                }
                this.TriggerNewPasswordsClear();
            }
        }

        /// <summary>
        /// Reads the fields directly. SetValidation and OnActivate refresh them, and
        /// ReevaluateCommandsCanExecute makes the view ask again.
        /// </summary>
        private bool OnChangePasswordCommandCanExecute(EmptyCommandArgument arg)
        {
            return this.isOldPasswordValid && this.isNewPasswordValid && this.isNewPasswordConfirmationValid;
        }

        /// <summary>
        /// Raises ClearOldPasswordField for listeners, then empties the property through its
        /// setter, which revalidates and refreshes the command. If the property is already empty,
        /// the setter does nothing.
        /// </summary>
        private void TriggerOldPasswordClear()
        {
            if (this.ClearOldPasswordField != null)
            {
                this.ClearOldPasswordField(this, new EventArgs());
            }
            this.OldPassword = string.Empty;
        }

        /// <summary>
        /// Raises ClearNewPasswordFields, then empties both properties in turn. Each setter runs
        /// its own validation and command refresh, so the first pass sees the new password empty
        /// while the confirmation is still filled.
        /// </summary>
        private void TriggerNewPasswordsClear()
        {
            if (this.ClearNewPasswordFields != null)
            {
                this.ClearNewPasswordFields(this, new EventArgs());
            }
            this.NewPassword = string.Empty;
            this.NewPasswordConfirmation = string.Empty;
        }

        public event EventHandler ClearNewPasswordFields;

        public event EventHandler ClearOldPasswordField;

        /// <summary>
        /// Raises CanExecuteChanged on ChangePasswordCommand after the base refresh; this depends
        /// on the command created in the constructor.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.ChangePasswordCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Closes without taking a DialogResult from the passed result.
        /// </summary>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            this.Close();
        }

        /// <summary>
        /// Closing is always allowed, whatever the validation state.
        /// </summary>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }
        #endregion
    }
}
