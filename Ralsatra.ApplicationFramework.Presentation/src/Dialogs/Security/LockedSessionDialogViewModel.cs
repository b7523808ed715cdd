using System.Globalization;
using System.Windows;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Resources;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    /// <summary>
    /// The LockedSessionDialogViewModel ViewModel
    /// </summary>
    public class LockedSessionDialogViewModel : NonModalDialogViewModelBase, ILockedSessionDialogViewModel
    {
        private ISessionController sessionController;

        /// <summary>
        /// Initializes a new instance of the <see cref="LockedSessionDialogViewModel"/> class.
        /// </summary>
        /// <param name="container">Container Instance</param>
        public LockedSessionDialogViewModel(IUnityContainer container)
            : base(container)
        {
            DisplayName = Labels.LockedSessionTitle;
        }

        /// <summary>
        /// Gets the commands.
        /// </summary>
        /// <value>
        /// The commands.
        /// </value>
        public IApplicationCommands Commands
        {
            get
            {
                // Resolved on every access, unlike SessionController, which is cached.
                return Container.Resolve<IApplicationCommands>();
            }
        }

        /// <summary>
        /// Gets the information message.
        /// </summary>
        /// <value>
        /// The information message.
        /// </value>
        public string InformationMessage
        {
            get
            {
                // Read on every get, so a current session with a current user must exist whenever
                // the view binds this property.
                var userName = this.SessionController.CurrentSession.CurrentUser.UserName;
                return StringFormatter.Format(CultureInfo.CurrentCulture, Messages.LockApplication_Info_msg, userName);
            }
        }

        /// <summary>
        /// Gets the header text.
        /// </summary>
        /// <value>
        /// The header text.
        /// </value>
        public string HeaderText
        {
            get
            {
                // The header names the current session mode through its display name.
                return StringFormatter.Format(CultureInfo.CurrentCulture, Labels.LockedSessionDialogView_Application_Locked_lbl, this.SessionController.CurrentSession.Mode.DisplayName);
            }
        }

        /// <summary>
        /// Gets the session controller.
        /// </summary>
        /// <value>
        /// The session controller.
        /// </value>
        private ISessionController SessionController
        {
            get
            {
                if (this.sessionController == null)
                {
                    // Resolved once on first use and reused on later accesses.
                    this.sessionController = Container.Resolve<ISessionController>();
                }

                return sessionController;
            }
        }

        #region Overrides

        /// <summary>
        /// When overridden adds event handling to the close command
        /// </summary>
        /// <param name="result">MessageBoxResult parameter</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            this.Close();
        }

        /// <summary>
        /// When overridden, validates close command
        /// returns true if dialog may be closed, otherwise false
        /// </summary>
        /// <param name="result">MessageBoxResult</param>
        /// <returns>
        /// flag indicating so
        /// </returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // The dialog can always be closed; no state is checked first.
            return true;
        }
        #endregion
    }
}
