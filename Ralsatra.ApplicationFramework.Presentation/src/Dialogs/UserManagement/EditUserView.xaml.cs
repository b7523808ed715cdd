using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
{
    /// <summary>
    ///     Interaction logic for EditUserView.xaml
    /// </summary>
    public partial class EditUserView : MitavikViewBase, IEditUserView
    {
        private readonly SolidColorBrush _glowingOutlineStyle;
        private bool _passwordChanged;

        /// <summary>Initializes a new instance of the <see cref="EditUserView"/> class.</summary>
        public EditUserView()
        {
            InitializeComponent();
            // FindResource throws if the resource is missing, and the cast requires it to be a
            // SolidColorBrush.
            _glowingOutlineStyle = (SolidColorBrush)FindResource("EditUserErrorOutline");
        }

        /// <summary>Handles the Loaded event of the EditUserView_LayoutRoot control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void EditUserView_LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            var viewModel = ViewModel as EditUserViewModel;
            if (viewModel != null)
            {
                if (viewModel.IsNewDialog)
                {
                    // A new user starts with empty password boxes and empty wrappers in the view
                    // model.
                    txtNewPassword.Password = string.Empty;
                    viewModel.NewPassword = new PasswordWrapper();
                    viewModel.ConfirmPassword = new PasswordWrapper();
                    viewModel.UpdatePasswordProperties();
                }
                else
                {
                    _passwordChanged = false;
                    // An existing user gets the same fixed text in both boxes and in both
                    // wrappers, so they match. The change handlers are not attached yet, so this
                    // does not reach the view model through them.
                    txtNewPassword.Password = "abcdefg";
                    _passwordChanged = false;
                    txtConfirmPassword.Password = "abcdefg";
                    viewModel.NewPassword = new PasswordWrapper("abcdefg");
                    viewModel.ConfirmPassword = new PasswordWrapper("abcdefg");
                }
            }

            // Handlers are attached only after seeding, so the initial values are not treated as
            // user edits.
            txtNewPassword.PasswordChanged += TxtNewPassword_PasswordChanged;
            txtConfirmPassword.PasswordChanged += TxtConfirmPassword_PasswordChanged;
        }

        /// <summary>Handles the focus event of the NewPassword box.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void TxtNewPassword_LostFocus(object sender, RoutedEventArgs e)
        {
            var viewModel = ViewModel as EditUserViewModel;
            // Runs when the box gains focus, as wired in the XAML. Clearing it raises
            // PasswordChanged, which pushes empty wrappers to the view model.
            txtNewPassword.Password = string.Empty;
            txtConfirmPassword.Password = string.Empty;
            viewModel.UpdatePasswordProperties();
        }

        /// <summary>Handles the focus event of the ConfirmPassword box.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void TxtConfirmPassword_LostFocus(object sender, RoutedEventArgs e)
        {
            var viewModel = ViewModel as EditUserViewModel;
            txtConfirmPassword.Password = string.Empty;
            viewModel.UpdatePasswordProperties();
        }

        /// <summary>Handles the PasswordChanged event of the TxtNewPassword control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void TxtNewPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            var viewModel = (EditUserViewModel)ViewModel;

            viewModel.NewPassword = new PasswordWrapper(txtNewPassword.Password);
            // Both boxes share one flag. The first change after load reports false, and every
            // later change reports true.
            viewModel.PasswordChanged = _passwordChanged;
            viewModel.CheckErrorsAndWarnings();
            _passwordChanged = true;
        }

        /// <summary>Handles the PasswordChanged event of the TxtConfirmPassword control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void TxtConfirmPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            var viewModel = (EditUserViewModel)ViewModel;

            viewModel.ConfirmPassword = new PasswordWrapper(txtConfirmPassword.Password);
            viewModel.PasswordChanged = _passwordChanged;
            viewModel.CheckErrorsAndWarnings();
            _passwordChanged = true;
        }

        /// <summary>Handles the TextChanged event of the TextBox control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TextChangedEventArgs" /> instance containing the event data.</param>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            var viewModel = (EditUserViewModel)ViewModel;
            // Any edit in the text box refreshes the view model's password properties.
            viewModel.UpdatePasswordProperties();
        }
    }
}
