#region using

using System.Diagnostics.CodeAnalysis;

using Ralsatra.ApplicationFramework.Presentation.MVVM;

using Dalsario.Configuration.Services;

#endregion using

namespace Dalsario.Configuration.Dialogs.ApplicationSettings
{
    /// <summary>
    /// Interaction logic for ApplicationSettingsView.xaml.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ApplicationSettingsView : MitavikViewBase, IApplicationSettingsView
    {
        #region constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSettingsView"/> class.
        /// </summary>
        public ApplicationSettingsView()
        {
            this.InitializeComponent();
        }
        #endregion constructors

        #region event handlers
        /// <summary>
        /// Handles the Loaded event of the MitavikViewBase control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void MitavikViewBase_Loaded( object sender, System.Windows.RoutedEventArgs e )
        {
            // The view model is read on Loaded, not in the constructor; any other view model type
            // leaves the password unwired.
            ApplicationSettingsViewModel applicationSettingsViewModel = base.ViewModel as ApplicationSettingsViewModel;
            if (applicationSettingsViewModel != null)
            {
                // PasswordBox.Password cannot be data-bound, so each change is copied into the
                // loaded settings by hand. Every Loaded event adds another handler, and each one
                // writes the same value.
                passwordBox.PasswordChanged += ( (passwordSender, passwordArgs) => applicationSettingsViewModel.GlobalSettings.EmailSettings.SmtpSettings.ServerSettings.Password = passwordBox.Password );
            }
        }
        #endregion event handlers
    }
}
