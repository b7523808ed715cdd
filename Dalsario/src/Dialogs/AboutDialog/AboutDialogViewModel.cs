namespace Dalsario.Dialogs.AboutDialog
{
    using System.Windows;
    using Microsoft.Practices.Unity;
    using Ralsatra.MitavikAuth.Services;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The about dialog: the name and version of the program, shown modally until closed.
    /// </summary>
    public class AboutDialogViewModel : ModalDialogViewModelBase, IAboutDialogViewModel
    {
        private readonly ISecurityConfiguration securityConfiguration;

        /// <summary>
        /// Initializes a new instance of the <see cref="AboutDialogViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The component dispatcher.</param>
        /// <param name="securityConfiguration">The security configuration, which names the application.</param>
        public AboutDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher, ISecurityConfiguration securityConfiguration)
            : base(container, dispatcher, componentDispatcher)
        {
            this.securityConfiguration = securityConfiguration;
            this.DisplayName = this.ApplicationName;
        }

        /// <summary>
        /// Gets the name of the application.
        /// </summary>
        public string ApplicationName
        {
            get { return this.securityConfiguration.ApplicationName; }
        }

        /// <summary>
        /// Gets the file version of the program.
        /// </summary>
        public string ApplicationVersion
        {
            get { return ApplicationServices.ApplicationVersion; }
        }

        /// <summary>
        /// Shows the dialog and returns when it is closed.
        /// </summary>
        public void Show()
        {
            this.ShowModal();
        }

        /// <inheritdoc />
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            this.Close();
        }

        /// <inheritdoc />
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }
    }
}
