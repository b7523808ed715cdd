namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Interaction logic for NewSessionDialogView.xaml
    /// </summary>
    public partial class NewSessionDialogView : MitavikViewBase, INewSessionDialogView
    {
        #region Private Members
        /// <summary>
        /// Taken from the "RalsatraErrorToken" resource in the constructor; FindResource throws if
        /// that key cannot be resolved from this view.
        /// </summary>
        private readonly SolidColorBrush ErrorBrush;
        private string passwordError;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="NewSessionDialogView" /> class.
        /// </summary>
        public NewSessionDialogView()
        {
            InitializeComponent();

            // Cast to SolidColorBrush, so the resource must be a SolidColorBrush or construction
            // fails with an invalid cast.
            ErrorBrush = (SolidColorBrush)FindResource("RalsatraErrorToken");

            txtPassword.PasswordChanged += TxtPassword_PasswordChanged;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Reads the view model's validation error for "Password.Value" and shows it as a
        /// background and tooltip, because the PasswordBox has no binding that could carry
        /// validation.
        /// </summary>
        private void ApplyPasswordBoxStyle()
        {
            // Throws if the DataContext is not a ValidationBase; callers reach here only after
            // checking the view model is present.
            passwordError = (DataContext as ValidationBase)["Password.Value"];
            if (!string.IsNullOrEmpty(passwordError))
            {
                txtPassword.Background = ErrorBrush;
            }
            else
            {
                txtPassword.ClearValue(Control.BackgroundProperty);
            }

            // An empty error leaves an empty tooltip rather than clearing it.
            txtPassword.ToolTip = passwordError;
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Occurs when the Password property changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void TxtPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // A direct cast, so any other view model type throws here rather than being skipped.
            var dataContext = (NewSessionDialogViewModel)ViewModel;
            // Only whether a password exists is passed on; the text itself goes to the view model
            // when OK is clicked.
            if (txtPassword.Password.Length > 0)
            {
                dataContext.PasswordChanged = true;
            }
            else
            {
                dataContext.PasswordChanged = false;
            }

            // Runs after PasswordChanged is set, because that setter raises "Password" and may
            // refresh the validation text read here.
            ApplyPasswordBoxStyle();
        }

        /// <summary>
        /// Occurs when the NewSessionDialogView_LayoutRoot loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void NewSessionDialogView_LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            var context = ViewModel as NewSessionDialogViewModel;
            if (context != null)
            {
                // Clearing the box raises PasswordChanged, which resets the flag and disables OK,
                // so each load starts with no password.
                txtPassword.Password = string.Empty;
                context.Password = new PasswordWrapper();
                ApplyPasswordBoxStyle();
            }

            // The constructor already subscribed this handler, so after a load it runs twice per
            // keystroke, and once more for every further Loaded.
            txtPassword.PasswordChanged += TxtPassword_PasswordChanged;
        }

        /// <summary>
        /// Occurs when the OK button is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The contents of the event.</param>
        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            // The OK button's Click handler runs before its bound command, so the password is
            // copied before authentication reads it.
            var context = ViewModel as NewSessionDialogViewModel;
            // Assumes the view model is a NewSessionDialogViewModel; any other type leaves context
            // null and throws here.
            context.Password = new PasswordWrapper(txtPassword.Password);
        }
        #endregion
    }
}
