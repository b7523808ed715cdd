namespace Dalsario.Dialogs
{
    using System.Windows;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Security;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of the framework's change password dialog. Password boxes do not bind, so their
    /// text is handed to the view model as it changes.
    /// </summary>
    public partial class ChangePasswordView : MitavikViewBase, IChangePasswordView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePasswordView"/> class.
        /// </summary>
        public ChangePasswordView()
        {
            this.InitializeComponent();
        }

        private IChangePasswordViewModel PasswordViewModel
        {
            get { return this.ViewModel as IChangePasswordViewModel; }
        }

        private void OnOldPasswordChanged(object sender, RoutedEventArgs e)
        {
            if (this.PasswordViewModel != null)
            {
                this.PasswordViewModel.OldPassword = this.oldPasswordBox.Password;
            }
        }

        private void OnNewPasswordChanged(object sender, RoutedEventArgs e)
        {
            if (this.PasswordViewModel != null)
            {
                this.PasswordViewModel.NewPassword = this.newPasswordBox.Password;
            }
        }

        private void OnNewPasswordConfirmationChanged(object sender, RoutedEventArgs e)
        {
            if (this.PasswordViewModel != null)
            {
                this.PasswordViewModel.NewPasswordConfirmation = this.newPasswordConfirmationBox.Password;
            }
        }
    }
}
