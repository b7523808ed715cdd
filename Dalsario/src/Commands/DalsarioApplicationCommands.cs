namespace Dalsario.Commands
{
    using System.Windows;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Security;
    using Ralsatra.ApplicationFramework.Presentation.Utility;

    /// <summary>
    /// The application-wide session commands of Dalsario: sign in (the new session dialog), sign
    /// out, lock and unlock the session, change the password and exit.
    /// </summary>
    public class DalsarioApplicationCommands : IApplicationCommands
    {
        private readonly IUnityContainer container;

        private readonly ISessionController sessionController;

        /// <summary>
        /// Initializes a new instance of the <see cref="DalsarioApplicationCommands"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="sessionController">The session controller.</param>
        public DalsarioApplicationCommands(IUnityContainer container, ISessionController sessionController)
        {
            this.container = container;
            this.sessionController = sessionController;

            // The sign-in dialogs are the framework's, shown through their view.
            this.container.InjectAssociatedViewType<NewSessionDialogViewModel, NewSessionDialogView>();

            this.LogOnCommand = new RalsatraCommand(this, this.OnLogOn, arg => !this.sessionController.IsSessionActive);
            this.ServiceLogOnCommand = new RalsatraCommand(this, this.OnLogOn, arg => !this.sessionController.IsSessionActive);
            this.NewSessionCommand = new RalsatraCommand(this, this.OnNewSession);
            this.LogOffCommand = new RalsatraCommand(this, this.OnLogOff, arg => this.sessionController.IsSessionActive);
            this.LockCommand = new RalsatraCommand(this, this.OnLock, arg => this.sessionController.IsSessionActive && !this.sessionController.IsSessionLocked);
            this.UnlockCommand = new RalsatraCommand(this, this.OnUnlock, arg => this.sessionController.IsSessionLocked);
            this.ChangePasswordCommand = new RalsatraCommand(this, this.OnChangePassword, arg => this.sessionController.IsSessionActive);
            this.ExitCommand = new RalsatraCommand(this, this.OnExit);
        }

        /// <inheritdoc />
        public RalsatraCommand LogOnCommand { get; private set; }

        /// <inheritdoc />
        public RalsatraCommand ServiceLogOnCommand { get; private set; }

        /// <inheritdoc />
        public RalsatraCommand LogOffCommand { get; private set; }

        /// <inheritdoc />
        public RalsatraCommand LockCommand { get; private set; }

        /// <inheritdoc />
        public RalsatraCommand UnlockCommand { get; private set; }

        /// <inheritdoc />
        public RalsatraCommand ExitCommand { get; private set; }

        /// <inheritdoc />
        public RalsatraCommand NewSessionCommand { get; private set; }

        /// <inheritdoc />
        public RalsatraCommand ChangePasswordCommand { get; private set; }

        /// <summary>
        /// Shows the new session dialog, in which the user signs in (also as a service user).
        /// </summary>
        /// <param name="argument">No argument.</param>
        private void OnLogOn(EmptyCommandArgument argument)
        {
            this.container.Resolve<NewSessionDialogViewModel>().Show();
        }

        /// <summary>
        /// Ends the current session, if any, and shows the new session dialog.
        /// </summary>
        /// <param name="argument">No argument.</param>
        private void OnNewSession(EmptyCommandArgument argument)
        {
            if (this.sessionController.IsSessionActive)
            {
                this.sessionController.EndSession();
            }

            this.OnLogOn(argument);
        }

        /// <summary>
        /// Ends the session and goes back to the sign-in.
        /// </summary>
        /// <param name="argument">No argument.</param>
        private void OnLogOff(EmptyCommandArgument argument)
        {
            this.sessionController.EndSession();
            this.OnLogOn(argument);
        }

        /// <summary>
        /// Locks the session; the main region shows the lock screen on the state change.
        /// </summary>
        /// <param name="argument">No argument.</param>
        private void OnLock(EmptyCommandArgument argument)
        {
            this.sessionController.LockSession();
        }

        /// <summary>
        /// Shows the dialog in which the signed-in user unlocks the session.
        /// </summary>
        /// <param name="argument">No argument.</param>
        private void OnUnlock(EmptyCommandArgument argument)
        {
            this.container.Resolve<UnlockSessionDialogViewModel>().Show();
        }

        /// <summary>
        /// Shows the change password dialog for the signed-in user.
        /// </summary>
        /// <param name="argument">No argument.</param>
        private void OnChangePassword(EmptyCommandArgument argument)
        {
            var user = this.sessionController.CurrentSession.CurrentUser;
            this.container.Resolve<IChangePasswordViewModel>().Show(user.UserName, null);
        }

        /// <summary>
        /// Ends the session, if any, and shuts the application down.
        /// </summary>
        /// <param name="argument">No argument.</param>
        private void OnExit(EmptyCommandArgument argument)
        {
            if (this.sessionController.IsSessionActive)
            {
                this.sessionController.EndSession();
            }

            if (Application.Current != null)
            {
                Application.Current.Shutdown();
            }
        }
    }
}
