using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Windows;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Resources;
using Ralsatra.ApplicationFramework.Presentation.Services;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.MitavikAuth.Services;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    /// <summary>
    /// ViewModel of DeactivatedUserDialogViewModel
    /// </summary>
    public class DeactivatedUserDialogViewModel : ModalDialogViewModelBase, IDeactivatedUserDialogViewModel
    {
        private string bodyText;
        private string confirmationCaptionText;
        private string userName;
        private IAuthenticationService authenticationService;
        private IUserManagementService userManagementService;
        private bool isUnlockFileOptionVisible = false;
        private IPasswordGeneratorInfo passwordGeneratorInfo;
        private RalsatraCommand createLockFileCommand;        

        /// <summary>
        /// Initializes a new instance of the DeactivatedUserDialogViewModel class
        /// </summary>
        /// <param name="container">Container Instance</param>
        /// <param name="dispatcher">Dispatcher</param>
        public DeactivatedUserDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            // Commands are created here so the view can bind to them at load;
            // CreateLockFileCommand stays unavailable until ShowDialog sets the visibility flag.
            CreateLocalCommands();
            DisplayName = Labels.DeactivatedUserDialogCaption;
        }

        /// <summary>
        /// When overridden adds event handling to the close command
        /// </summary>
        /// <param name="result">MessageBoxResult parameter</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            Close();
        }

        /// <summary>
        /// When overridden, validates close command
        /// returns true if dialog may be closed, otherwise false
        /// </summary>
        /// <param name="result">MessageBoxResult</param>
        /// <returns>flag indicating so</returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets BodyText
        /// </summary>
        public string BodyText
        {
            get
            {
                return bodyText;
            }

            private set
            {
                if (bodyText != value)
                {
                    bodyText = value;
                    OnPropertyChanged("BodyText");
                }
            }
        }
        /// <summary>
        /// Gets or sets ConfirmationCaptionText
        /// </summary>
        public string ConfirmationCaption
        {
            get
            {
                return confirmationCaptionText;
            }

            private set
            {
                if (confirmationCaptionText != value)
                {
                    confirmationCaptionText = value;
                    OnPropertyChanged("ConfirmationCaption");
                }
            }
        }

        /// <summary>
        /// Gets or sets UserName
        /// </summary>
        public string UserName
        {
            get
            {
                return userName;
            }

            private set
            {
                if (userName != value)
                {
                    userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Unlock File Option is Visible
        /// </summary>
        public bool IsUnlockFileOptionVisible
        {
            get
            {
                return isUnlockFileOptionVisible;
            }

            set
            {
                if (isUnlockFileOptionVisible != value)
                {
                    isUnlockFileOptionVisible = value;
                    OnPropertyChanged("IsUnlockFileOptionVisible");
                }
            }
        }

        /// <summary>
        /// Gets AuthenticationService
        /// </summary>
        public IAuthenticationService AuthenticationService
        {
            get
            {
                // Resolved from the container on first access and cached for the life of this view
                // model.
                return authenticationService ?? (authenticationService = Container.Resolve<IAuthenticationService>());
            }
        }

        /// <summary>
        /// Gets UserManagementService
        /// </summary>
        public IUserManagementService UserManagementService
        {
            get
            {
                return userManagementService ?? (userManagementService = Container.Resolve<IUserManagementService>());
            }
        }

        /// <summary>
        /// Gets Password Generation Info
        /// </summary>
        public IPasswordGeneratorInfo PasswordGeneratorInfo
        {
            get
            {
                return passwordGeneratorInfo ?? (passwordGeneratorInfo = Container.Resolve<IPasswordGeneratorInfo>());
            }
        }

        /// <summary>
        /// Gets the create lock file command
        /// </summary>
        public RalsatraCommand CreateLockFileCommand
        {
            get
            {
                return createLockFileCommand;
            }

            set
            {
                createLockFileCommand = value;
            }
        }

        /// <summary>
        /// Event handler for createlockfile command.
        /// Creates a lock file, unlocks the user and send a mail to the service engineer
        /// </summary>
        /// <param name="parameter">Command parameter</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Behavior is same for all exceptions")]
        private void OnCreateLockFileCommand(EmptyCommandArgument parameter)
        {
            // Appending the current tick count keeps file names distinct when the same user makes
            // repeated requests in the temp folder.
            string fileName = UserName + DateTime.Now.Ticks.ToString() + ".lock";
            try
            {
                using (new WaitCursorBlock())
                {
                    string path = Path.Combine(Path.GetTempPath(), fileName);

                    // Content is user name, tick count and application ID joined by underscores.
                    string unlockFileContent = UserName + "_" + DateTime.Now.Ticks.ToString() + "_" + this.PasswordGeneratorInfo.ApplicationID;

                    // The file has to exist on disk before it is attached to the mail and before a
                    // password is derived from it below.
                    Container.Resolve<IPasswordGenerator>().CreateUnlockFile(
                                unlockFileContent,
                                path);

                    var service = Container.Resolve<IUserManagementService>();
                    var user = service.GetUser(UserName);
                    var userEmailId = user.Email;
                    var securityConfiguration = Container.Resolve<ISecurityConfiguration>();
                    
                    // Disposing the message also disposes its attachments, which releases the file
                    // handle so the file can be deleted afterwards.
                    using (var mail = new MailMessage())
                    {
                        var smtpClient = securityConfiguration.SmtpClient;
                        mail.From = new MailAddress(securityConfiguration.ClientEmailId);
                        mail.To.Add(securityConfiguration.ServiceEmailId);
                        mail.Subject = Labels.UserManagement_EmailSuject + UserName;
                        mail.Body = StringFormatter.Format(CultureInfo.CurrentCulture, Messages.Email_Body_msg, this.PasswordGeneratorInfo.ApplicationID, UserName, DateTime.Now, userEmailId);

                        mail.Attachments.Add(new Attachment(path));
                        // The mail is sent before the user is activated, so a send failure jumps
                        // to the catch block and leaves the user deactivated.
                        smtpClient.Send(mail);
                    }

                    // A null or empty password counts as failure; throwing sends control to the
                    // shared error handling and skips activation.
                    var password = Container.Resolve<IPasswordGenerator>().GeneratePasswordFromLockFile(path);

                    if (string.IsNullOrEmpty(password))
                    {
                        throw new RalsatraException();
                    }

                    // The account is activated before its password is reset to the generated
                    // value.
                    UserManagementService.ActivateUser(this.UserName);
                    AuthenticationService.ResetPassword(password, this.UserName);

                    // This dialog is closed first so the confirmation appears on its own rather
                    // than over it.
                    Close();
                    Container.Resolve<IInformationDialogViewModel>().ShowInformation(new RalsatraMessage(Messages.MessageKeys.EmailRequestSent_msg, userEmailId), Labels.Information_lbl);

                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                // Every failure (file, mail, user lookup, activation) is logged and reported with
                // the same message, and this dialog stays open.
                GetLogger().Log(RalsatraLogCategory.Error, ex);

                Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(Messages.MessageKeys.EmailRequestFailed_msg), Labels.DeactivatedUserErrorCaption);
            }
        }

        /// <summary>
        /// Function that delegates canexecute command to decide its availability
        /// </summary>
        /// <param name="parameter">Command parameter</param>
        /// <returns>flag indicating whether availabe or not </returns>
        private bool OnCreateLockFileCommandCanExecute(EmptyCommandArgument parameter)
        {
            // Follows the visibility flag set in ShowDialog, so the command is only available when
            // the option is shown.
            return isUnlockFileOptionVisible;
        }

        #endregion

        /// <summary>
        /// Function which returns the dialog result when the dialog closes
        /// Resets the fields before showing the dialog
        /// </summary>
        /// <param name="message">Message to display to user</param>
        /// <param name="userName">user who is attempting to login</param>
        /// <returns>result</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "userName", Justification = "Need")]
        public MessageBoxResult ShowDialog(RalsatraMessageBase message, string userName)
        {
            // Set first because the authorization and approval checks below read UserName.
            this.UserName = userName;

            // Checking the registration first avoids resolving an interface with no registration,
            // which Unity reports as a resolution failure.
            if(IsPasswordGenerationInfoProvided())
            {
                // The && short-circuits, so approval is not queried for a user who may not request
                // a password by mail.
                IsUnlockFileOptionVisible = IsUserAuthorized() && UserManagementService.IsUserApproved(UserName);
            }
            else
            {
                IsUnlockFileOptionVisible = false;
            }

            // When the unlock option is offered, the caller's message is replaced by the message
            // about the unlock file.
            BodyText = this.IsUnlockFileOptionVisible ? (new RalsatraMessage(Messages.MessageKeys.DeactivatedUser_UnlockFile_Available_Message)).ToStringUIWithId()
                : message.ToStringUIWithId();

            // When the unlock option is offered, the confirming button becomes Cancel, because the
            // lock-file command is the other choice; otherwise it is OK.
            ConfirmationCaption = this.IsUnlockFileOptionVisible ? Labels.DialogView_Cancel_btn
                : Labels.DialogView_OK_btn;
            // Visibility, body text and caption are all set before the dialog is shown, so the
            // view binds their final values.
            return ShowModal();
        }

        /// <summary>
        /// Checks whether user is allowed to send a mail and request for unlock file.
        /// </summary>
        /// <returns>flag indicating whether user is authorised or not</returns>
        private bool IsUserAuthorized()
        {
            var passwordGeneratorInfo = Container.Resolve<IPasswordGeneratorInfo>();
            
            return passwordGeneratorInfo.CanRequestPasswordViaMail(UserName);
        }

        /// <summary>
        /// Checks whether application provides the mandatory methods to generate unloc file
        /// </summary>
        /// <returns>flag indicating whether generation info is provided or not</returns>
        private bool IsPasswordGenerationInfoProvided()
        {
            return Container.IsRegistered<IPasswordGeneratorInfo>();
        }

        /// <summary>
        /// Create command instances
        /// </summary>
        private void CreateLocalCommands()
        {
            CreateLockFileCommand = new RalsatraCommand(
                this,
                OnCreateLockFileCommand,
                OnCreateLockFileCommandCanExecute);
        }

        /// <summary>
        /// Notify command manager to re-evaluate
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }
    }
}
