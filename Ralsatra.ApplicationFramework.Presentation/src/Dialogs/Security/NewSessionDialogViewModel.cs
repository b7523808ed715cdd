namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Ralsatra.MitavikAuth.Model;
    using Ralsatra.MitavikAuth.Services;
    using Resources = Ralsatra.ApplicationFramework.Presentation.Resources;

    /// <summary>
    /// ViewModel of the new session dialog.
    /// </summary>
    public class NewSessionDialogViewModel : AuthenticationDialogViewModelBase, INewSessionDialogViewModel
    {
        #region Private Members

        /// <summary>
        /// The security configuration
        /// </summary>
        private readonly ISecurityConfiguration securityConfiguration;

        /// <summary>
        /// The dialog title value
        /// </summary>
        private string dialogTitle;

        /// <summary>
        /// The dialog information text value
        /// </summary>
        private string dialogInformationText;

        /// <summary>
        /// The password changed member
        /// </summary>
        private bool passwordChanged;

        /// <summary>
        /// The is unsaved.
        /// </summary>
        private bool isUnsaved;

        /// <summary>
        /// The new session command.
        /// </summary>
        private RalsatraCommand newSessionCommand;

        #endregion

        #region Init
        /// <summary>
        /// Initializes a new instance of the <see cref="NewSessionDialogViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="securityConfiguration">The security configuration.</param>
        public NewSessionDialogViewModel(IUnityContainer container, ISecurityConfiguration securityConfiguration)
            : base(container)
        {
            // Must come before the PropertyChanged subscription, because that handler calls
            // NewSessionCommand without a null check.
            CreateLocalCommands();
            DisplayName = Resources.Labels.NewSessionDialogView_StartNewSession_lbl;

            // Every property change re-queries whether the command can run, so OK follows UserName
            // and PasswordChanged.
            PropertyChanged += NewSessionDialogViewModel_PropertyChanged;
            this.securityConfiguration = securityConfiguration;
        }
        #endregion

        #region Protected  and private  Methods

        /// <summary>
        /// Called when [close command execute].
        /// </summary>
        /// <param name="result">The result.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            Close();
        }

        /// <summary>
        /// Called when [close command can execute].
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns>
        /// <c>true</c> if this instance [close command can execute] the specified result; otherwise, <c>false</c>.
        /// </returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the dialog title.
        /// </summary>
        /// <value>
        /// The dialog title.
        /// </value>
        public string DialogTitle
        {
            get
            {
                return dialogTitle;
            }

            set
            {
                if (dialogTitle != value)
                {
                    dialogTitle = value;
                    OnPropertyChanged("DialogTitle");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether is mode selection enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is mode selection enabled; otherwise, <c>false</c>.
        /// </value>
        public override bool IsModeSelectionEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the new session command.
        /// </summary>
        public RalsatraCommand NewSessionCommand
        {
            get
            {
                return newSessionCommand;
            }

            private set
            {
                newSessionCommand = value;
            }
        }

        /// <summary>
        /// Gets the header content.
        /// </summary>
        public override string HeaderText
        {
            get { return securityConfiguration.ApplicationName; }
        }

        /// <summary>
        /// Gets the application name icon.
        /// </summary>
        public override Uri ApplicationNameIcon
        {
            get { return securityConfiguration.ApplicationNameIcon; }
        }

        /// <summary>
        /// Gets or sets the dialog information text.
        /// </summary>
        /// <value>
        /// The dialog information text.
        /// </value>
        public string DialogInformationText
        {
            get
            {
                return dialogInformationText;
            }

            set
            {
                if (dialogInformationText != value)
                {
                    dialogInformationText = value;
                    OnPropertyChanged("DialogInformationText");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Password changed.
        /// </summary>
        public bool PasswordChanged
        {
            get { return passwordChanged; }
            set
            {
                if (passwordChanged != value)
                {
                    passwordChanged = value;
                    // Raises "Password", not "PasswordChanged", so password validation and the
                    // view's password style refresh, along with OK through the general handler.
                    OnPropertyChanged("Password");
                }
            }
        }

        #endregion

        #region methods
        /// <summary>
        /// Executes new session command.
        /// </summary>
        /// <param name="obj">The argument.</param>
        private void OnNewSessionCommand(EmptyCommandArgument obj)
        {
            OnAuthenticate();
        }

        /// <summary>
        /// Determines whether [on new session command can execute] [the specified arg].
        /// </summary>
        /// <param name="arg">The arg.</param>
        /// <returns>
        ///   <c>true</c> if [on new session command can execute] [the specified arg]; otherwise, <c>false</c>.
        /// </returns>
        private bool OnNewSessionCommandCanExecute(EmptyCommandArgument arg)
        {
            // OK is enabled only with a non-empty user name and a non-empty password box; the
            // password's content is not checked here.
            if (!string.IsNullOrEmpty(UserName) && PasswordChanged)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the unsaved changes dependent dialog fields.
        /// </summary>
        public void SetUnsavedChangesDependentDialogFields()
        {
            // Reading IsUnsaved queries the application manager each time, so the title reflects
            // unsaved dialogs at the moment of the call.
            if (IsUnsaved)
            {
                DialogTitle = Resources.Labels.NewSessionDialogView_StartNewSession_UnsavedData_lbl;
                var sessionController = Container.Resolve<ISessionController>();
                // Names the user being replaced, so the warning says whose unsaved work is at
                // risk; needs a current session with a user.
                string username = sessionController.CurrentSession.CurrentUser.UserName;
                DialogInformationText = StringFormatter.Format(CultureInfo.CurrentCulture, Resources.Messages.NewSession_UnsavedData_Information, username);
            }
            else
            {
                DialogTitle = Resources.Labels.NewSessionDialogView_StartNewSession_lbl;
                DialogInformationText = Resources.Messages.NewSession_StartNewSession;
            }
        }

        /// <summary>
        /// Called when [prepare].
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // Every repository mode is added, which duplicates entries if OnPrepare runs more than
            // once on the same list.
            var modes = Container.Resolve<IApplicationModeRepository>().GetAll();
            if (modes.Count() > 0)
            {
                foreach (var mode in modes)
                {
                    ApplicationModes.Add(mode);
                }

                ISessionController sessionController = Container.Resolve<ISessionController>();
                // Preselects the current session's mode; if it is not among the listed modes, the
                // selection is null.
                SelectedApplicationMode = ApplicationModes.FirstOrDefault(mode => mode == sessionController.CurrentSession.Mode);
            }
            else
            {
                // With no configured modes, the default mode is used and the list stays empty.
                SelectedApplicationMode = StandardApplicationModes.DefaultApplicationMode;
            }
        }

        /// <summary>
        /// Called when [authenticate].
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "SK: we need to convert to lower case.")]
        protected override void OnAuthenticate()
        {
            // The wait cursor covers only the blocking StartNewSession call and ends before any
            // dialog opens.
            var sessionController = Container.Resolve<ISessionController>();
            using (new WaitCursorBlock())
            {
                LastAuthenticationResponse = sessionController.StartNewSession(SelectedApplicationMode, UserName, Password);
            }

            // The audit log and the change-password dialog get the lowered name, while
            // StartNewSession and the deactivation dialogs get the name as typed.
            var loweredUser = UserName.ToLowerInvariant();

            if (LastAuthenticationResponse.Status == AuthenticationStatus.AuthenticationSucceeded)
            {
                // we need this workaround to close the dialog before the AuthenticationSuccessful event is fired as we need the log in dialog to be closed.
                IsAuthenticationSuccessful = true;
                // The audit entry is written before the dialog closes and before other parts of
                // the system learn of the new user.
                Container.Resolve<IAuditTrailLogger>().LogSessionChanges(
                    loweredUser,
                    new RalsatraMessage(
                        Resources.LogMessages.MessageKeys.NewSession_Success_adt,
                        loweredUser,
                        SelectedApplicationMode.DisplayName));
                // Closing comes first and the authentication event last, so subscribers never see
                // this dialog or stale pop-ups still open.
                Close();
                ClosePopupDialogs();

                // now notify the rest of the system
                sessionController.RaiseAuthenticationSuccessfulEvent();
            }
            else if (LastAuthenticationResponse.Status == AuthenticationStatus.UsernameOrPasswordIsNotCorrect)
            {
                Container.Resolve<IAuditTrailLogger>().LogSessionChanges(loweredUser, new RalsatraMessage(Resources.LogMessages.MessageKeys.NewSession_InvalidCredentials_adt, loweredUser));
                Container.Resolve<IErrorDialogViewModel>().ShowError(
                        new RalsatraMessage(Resources.ErrorMessages.MessageKeys.NewSession_InvalidUsernameOrPassword),
                        Resources.Messages.Login_ErrorCaption,
                        true);
            }
            else if (LastAuthenticationResponse.Status == AuthenticationStatus.LockedByWrongPasswordCounter)
            {
                // PasswordInvalid is treated as too many wrong attempts and uses the
                // deactivated-user dialog.
                Container.Resolve<IAuditTrailLogger>().LogSessionChanges(loweredUser, new RalsatraMessage(Resources.LogMessages.MessageKeys.Authentication_UserEnteredPasswordTooManyTimes_adt, loweredUser));
                Container.Resolve<IDeactivatedUserDialogViewModel>().ShowDialog(
                        new RalsatraMessage(Resources.Messages.MessageKeys.NewSession_PasswordWrongTooManyTimes),
                        UserName);
            }
            else if (LastAuthenticationResponse.Status == AuthenticationStatus.UserIsDeactivated)
            {
                Container.Resolve<IAuditTrailLogger>().LogSessionChanges(loweredUser, new RalsatraMessage(Resources.LogMessages.MessageKeys.NewSession_UserDeactivated_adt, loweredUser));
                Container.Resolve<IDeactivatedUserDialogViewModel>().ShowDialog(
                        new RalsatraMessage(Resources.Messages.MessageKeys.Login_AccountDeactivated),
                        UserName);
            }
            else if (LastAuthenticationResponse.Status == AuthenticationStatus.PasswordChangeRequired)
            {
                var changeUserPasswordDialogViewModel = Container.Resolve<IChangePasswordViewModel>();
                // The current password is passed on so the change dialog can authenticate. No
                // audit entry is written in this branch; the success entry comes only after the
                // change completes.
                changeUserPasswordDialogViewModel.Show(loweredUser, Password.Password, string.Empty);
                // Subscribed after Show, so the handler relies on Closed firing later rather than
                // during Show. Any other status falls through with no log and no message.
                changeUserPasswordDialogViewModel.Closed += ChangePasswordDialog_Closed;
            }
            else if (LastAuthenticationResponse.Status == AuthenticationStatus.NoRolesAssigned)
            {
                Container.Resolve<IAuditTrailLogger>().LogSessionChanges(loweredUser, new RalsatraMessage(Resources.LogMessages.MessageKeys.NewSession_NoRolesAssigned_adt, loweredUser));
                Container.Resolve<IErrorDialogViewModel>().ShowError(
                        new RalsatraMessage(Resources.ErrorMessages.MessageKeys.NewSession_NoRolesAssignedToUser, loweredUser),
                        Resources.Messages.Login_ErrorCaption,
                        true);
            }
        }

        /// <summary>
        /// Closes the popup dialogs.
        /// </summary>
        private void ClosePopupDialogs()
        {
            var regionManager = Container.Resolve<IRegionManager>();
            // Throws if the local dialog region is not registered with the region manager.
            var localViews = regionManager.Regions[RegionNames.LocalDialogRegion].ActiveViews;

            int count = localViews.Count();
            List<IView> dialogsToClose = new List<IView>();
            // The loop runs once per view counted at the start and always takes the last active
            // view, which relies on Dispose removing that view from ActiveViews; a view that stays
            // active is met again, and the Contains check stops a modal one from being disposed
            // twice.
            for (int i = count; i > 0; i--)
            {
                var view = (IView)localViews.Last();
                if (view.ViewModel is ModalDialogViewModelBase)
                {
                    if (!dialogsToClose.Contains(view))
                    {
                        (view.ViewModel as ModalDialogViewModelBase).Dispose();
                        dialogsToClose.Add(view);
                    }
                }
                else
                {
                    (view.ViewModel as NonModalDialogViewModelBase).Dispose();
                }
            }
        }

        /// <summary>
        /// Occurs when the property values.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void NewSessionDialogViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NewSessionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Occurs when the change password dialog is closed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ChangePasswordDialog_Closed(object sender, EventArgs e)
        {
            // A direct cast to the concrete class, so only a ChangePasswordViewModel can raise
            // this event.
            IChangePasswordViewModel dialog = (ChangePasswordViewModel)sender;
            if (dialog.DialogResult == MessageBoxResult.OK)
            {
                // now open the session with the new password
                var sessionController = Container.Resolve<ISessionController>();
                // The steps below run only if this second StartNewSession succeeded, so
                // CurrentSession then holds the new user.
                LastAuthenticationResponse = sessionController.StartNewSession(SelectedApplicationMode, UserName, new PasswordWrapper(dialog.NewPassword));
                if (LastAuthenticationResponse.Status != AuthenticationStatus.AuthenticationSucceeded)
                {
                    return;
                }

                // now everything is ok in the database and it is save to update the current session object
                string username = sessionController.CurrentSession.CurrentUser.UserName;
                // The user name comes from the session rather than the typed text, so its casing
                // may differ from the lowered name logged on the direct path.
                Container.Resolve<IAuditTrailLogger>().LogSessionChanges(
                    username,
                    new RalsatraMessage(
                        Resources.LogMessages.MessageKeys.NewSession_Success_adt,
                        username,
                        SelectedApplicationMode.DisplayName));

                // we need this workaround to close the dialog before the AuthenticationSuccessful event is fired as we need the log in dialog to be closed.
                IsAuthenticationSuccessful = true;
                Close();

                ClosePopupDialogs();

                // now notify the rest of the system
                sessionController.RaiseAuthenticationSuccessfulEvent();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [it is unsaved].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [it is unsaved]; otherwise, <c>false</c>.
        /// </value>
        public bool IsUnsaved
        {
            get
            {
                // This getter ignores the stored value: every read queries the application manager
                // again, so the setter only raises a notification. A null collection counts as no
                // unsaved work.
                var unsavedDialogsCollection = Container.Resolve<IApplicationManager>().GetUnsavedDialogs();

                if ((unsavedDialogsCollection != null) && (unsavedDialogsCollection.Count > 0))
                {
                    isUnsaved = true;
                }
                else
                {
                    isUnsaved = false;
                }

                return isUnsaved;
            }

            set
            {
                isUnsaved = value;
                OnPropertyChanged("IsUnsaved");
            }
        }

        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            NewSessionCommand = new RalsatraCommand(this, OnNewSessionCommand, OnNewSessionCommandCanExecute);
        }

        /// <summary>
        /// Reevaluates whether the commands in this view model can execute..
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }

        #endregion
    }
}
