/*
 * Drives the dialog that unlocks a locked session for the user who is already signed in. OnPrepare
 * fills the mode list and the user name from the current session. The unlock command calls
 * OnAuthenticate, whose response status decides the audit entry and the follow-up dialog. A
 * required password change opens a second dialog, and its Closed handler retries the unlock with
 * the new password. IsAuthenticationSuccessful is set and this dialog closed only after an
 * AuthenticationSucceeded response.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Resources;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.MitavikAuth.Model;
using Ralsatra.MitavikAuth.Services;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    [HasSelfValidation]
    public class UnlockSessionDialogViewModel : AuthenticationDialogViewModelBase, IUnlockSessionDialogViewModel, INonModalDialog
    {
        #region Fields

        /// <summary>
        /// Stays null until the SessionController property first resolves it.
        /// </summary>
        private ISessionController sessionController;

        #endregion

        #region Constructor

        public UnlockSessionDialogViewModel(IUnityContainer container)
            : base(container)
        {
            // The command forwards to OnAuthenticate; its enabled state comes from
            // OnUnlockSessionCommandCanExecute and is refreshed in ReevaluateCommandsCanExecute.
            UnlockSessionCommand = new RalsatraCommand(this, OnUnlockSessionCommand, OnUnlockSessionCommandCanExecute);

            // Starts with an empty password, so Password is not null before the user types one.
            Password = new Foundation.Utility.Wrappers.PasswordWrapper(string.Empty);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Under any password policy type other than Normal, the unlock command stays disabled
        /// until this flag is true.
        /// </summary>
        public bool PasswordChanged { get; set; }

        public RalsatraCommand UnlockSessionCommand { get; private set; }

        /// <summary>
        /// Resolves ISessionController on first access and returns the cached instance afterwards;
        /// every session call below goes through this property.
        /// </summary>
        private ISessionController SessionController
        {
            get
            {
                if (sessionController == null)
                {
                    sessionController = Container.Resolve<ISessionController>();
                }

                return sessionController;
            }
        }

        public override string HeaderText
        {
            get
            {
                // Inserts the display name of the current session's mode into the header label,
                // formatted for the current culture.
                return StringFormatter.Format(CultureInfo.CurrentCulture, Resources.Labels.UnlockDialog_Header, SessionController.CurrentSession.Mode.DisplayName);
            }
        }

        public override Uri ApplicationNameIcon
        {
            get
            {
                return null;
            }
        }

        public override bool IsModeSelectionEnabled
        {
            get
            {
                return false; // user's mode has previously been authenticated; User may not select another                
            }
        }

        #endregion

        #region Methods

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // When the repository returns modes, the selection becomes the one equal to the
            // session's mode, or null if none matches; when it returns none, the default
            // application mode is used.
            var appModes = Container.Resolve<IApplicationModeRepository>().GetAll();

            if (appModes.Count() > 0)
            {
                // Add modes to the mode list
                foreach (var mode in appModes)
                {
                    ApplicationModes.Add(mode);
                }

                // set initial selection to the mode of the current session
                SelectedApplicationMode = ApplicationModes.FirstOrDefault(mode => mode == SessionController.CurrentSession.Mode);
            }
            else
            {
                // there is not at least one application mode configured
                // select the configured application default
                SelectedApplicationMode = StandardApplicationModes.DefaultApplicationMode;
            }

            // The unlock is attempted for the account that owns the current session, not for a
            // name the user picks.
            UserName = SessionController.CurrentSession.CurrentUser.UserName;
        }

        protected override void OnAuthenticate()
        {
            // Only the unlock call runs inside the wait-cursor block; audit logging and follow-up
            // dialogs run after the block ends.
            using (new WaitCursorBlock())
            {
                LastAuthenticationResponse = SessionController.UnlockSession(UserName, Password);
            }

            // The audit logger is resolved once and used by each logged status below.
            var e = Container.Resolve<Foundation.AuditTrailLogging.IAuditTrailLogger>();

            // Each status is tested separately; any status not handled below leaves the dialog
            // open with no log entry or message.
            if (LastAuthenticationResponse.Status == AuthenticationStatus.AuthenticationSucceeded)
            {
                IsAuthenticationSuccessful = true;

                e.LogSessionChanges(UserName, new RalsatraMessage(LogMessages.MessageKeys.UnlockSession_UnlockSuccess_adt, UserName));

                // Within this class, Close is called only after a succeeded response.
                Close();
            }

            if (LastAuthenticationResponse.Status == AuthenticationStatus.UsernameOrPasswordIsNotCorrect)
            {
                e.LogSessionChanges(UserName, new RalsatraMessage(LogMessages.MessageKeys.UnlockSession_InvalidPassword_adt, UserName));

                // Error dialog: Matching user name with password failed - invalid credentials
                Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(ErrorMessages.MessageKeys.UnlockDialog_Invalid_User_Password), Messages.Login_ErrorCaption, true);
            }

            // No audit entry is written here; the outcome is handled when the change-password
            // dialog closes.
            if (LastAuthenticationResponse.Status == AuthenticationStatus.PasswordChangeRequired)
            {
                var changePwdViewModel = Container.Resolve<IChangePasswordViewModel>();

                changePwdViewModel.Show(UserName, Password.Password);
                // ChangePWDialog_Closed casts the sender back to IChangePasswordViewModel to read
                // its result and new password.
                changePwdViewModel.Closed += ChangePWDialog_Closed;
            }
            // After too many wrong passwords, the locked account is reported through the
            // deactivated-user dialog with its own message.
            if (LastAuthenticationResponse.Status == AuthenticationStatus.LockedByWrongPasswordCounter)
            {
                e.LogSessionChanges(UserName, new RalsatraMessage(LogMessages.MessageKeys.Authentication_UserEnteredPasswordTooManyTimes_adt, UserName));

                Container.Resolve<IDeactivatedUserDialogViewModel>().ShowDialog(new RalsatraMessage(Messages.MessageKeys.NewSession_PasswordWrongTooManyTimes), UserName);
            }

            if (LastAuthenticationResponse.Status == AuthenticationStatus.UserIsDeactivated)
            {
                e.LogSessionChanges(UserName, new RalsatraMessage(LogMessages.MessageKeys.UnlockSession_UserDeactivated_adt, UserName));

                Container.Resolve<IDeactivatedUserDialogViewModel>().ShowDialog(new RalsatraMessage(Messages.MessageKeys.Login_AccountDeactivated), UserName);
            }
        }

        void ChangePWDialog_Closed(object sender, EventArgs e)
        {
            var dvm = (IChangePasswordViewModel)sender;

            // Only an OK result retries the unlock; any other result leaves this dialog open and
            // unchanged.
            if (dvm.DialogResult == System.Windows.MessageBoxResult.OK)
            {
                // The retry uses the new password from the change dialog, with no wait cursor
                // around it.
                LastAuthenticationResponse = SessionController.UnlockSession(UserName, new Foundation.Utility.Wrappers.PasswordWrapper(dvm.NewPassword));
                if (LastAuthenticationResponse.Status != AuthenticationStatus.AuthenticationSucceeded)
                {
                    // A failed retry writes no audit entry, shows no error and does not close;
                    // LastAuthenticationResponse keeps the failed response.
                    return;
                }
                Container.Resolve<IAuditTrailLogger>().LogSessionChanges(UserName, new RalsatraMessage(LogMessages.MessageKeys.UnlockSession_UnlockSuccess_adt, UserName));

                IsAuthenticationSuccessful = true;

                Close();
            }
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            // Adds this dialog's own command to the base refresh, so its enabled state follows
            // PasswordChanged.
            UnlockSessionCommand.RaiseCanExecuteChanged();
        }

        private void OnUnlockSessionCommand(EmptyCommandArgument obj)
        {
            OnAuthenticate();
        }

        private bool OnUnlockSessionCommandCanExecute(EmptyCommandArgument arg)
        {
            // The security configuration is resolved again on every CanExecute query rather than
            // cached.
            var passwordPolicy  = Container.Resolve<ISecurityConfiguration>();

            // Example: with PasswordPolicyType.Normal the command is enabled even while
            // PasswordChanged is false; with any other policy type it is enabled only once
            // PasswordChanged is true.
            return PasswordChanged || passwordPolicy.PasswordPolicyType == PasswordPolicyType.Normal;
        }

        #endregion
    }
}
