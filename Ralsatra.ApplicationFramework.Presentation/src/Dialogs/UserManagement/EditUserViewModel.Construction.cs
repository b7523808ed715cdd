namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.Theme.Utility;
    using ErrorMessageKeys = Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages.MessageKeys;
    using MessageKeys = Ralsatra.ApplicationFramework.Presentation.Resources.Messages.MessageKeys;

    /// <summary>
    /// Construction of the edit user dialog: the validation messages it shows, the patterns it
    /// checks the user name and e-mail address with, and its services.
    /// </summary>
    public partial class EditUserViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditUserViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher of the view.</param>
        /// <param name="componentDispatcher">The component dispatcher used while the dialog is modal.</param>
        public EditUserViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            this.dispatcher = dispatcher;
            this.blackRegex = new Regex(@"^\\");
            this.regExEmailValidationExpression = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            this.messages = new RalsatraObservableList<MessageItem>();
            this.after = new List<RalsatraMessage>();
            this.auditTrailLogger = container.Resolve<IAuditTrailLogger>();
            this.permissionProvider = container.Resolve<IPermissionProvider>();

            this.passwordEmptyMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_InitialPass_msg));
            this.atLeastOneRoleErrorMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_NoRoleAssigned_msg));
            this.userNameMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_UserId_msg));
            this.userNameEmptySpaceMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_UserIdEmptySpaces_msg));
            this.userNameStartsWithBackslashMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_UserIdStartsWithBackslash_msg));
            this.userIDExist = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_UserIdExist_msg));
            this.userIDIllegalCharactersMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_UserIdIllegalCharacters_msg));
            this.passwordLengthOrComplexityMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_BasicPasswordPolicy_msg));
            this.strongPasswordMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_StrongPasswordPolicy_msg));
            this.tooLongAndTooShortMessage = new ValidationErrorMessageItem(new RalsatraMessage(MessageKeys.Validation_PasswordLength_msg));
            this.passwordAndConfirmPassMatchMessageMessage = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessageKeys.Validation_Password_MustNotContainWhitespaces_msg));

            this.CreateLocalCommands();
        }
    }
}
