/*
 * Shows a non-modal busy dialog with a caption and keeps the wait cursor in step with it. Show
 * sets the caption, turns the wait cursor on through the IWaitCursorEndpoint resolved from the
 * container, then shows the dialog. Close closes the dialog and then resets the cursor.
 */
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress
{
    public class BusyDialogViewModel : NonModalDialogViewModelBase, IBusyDialogViewModel
    {
        #region Fields

        private string captionText;

        #endregion

        #region Constructor

        public BusyDialogViewModel(IUnityContainer container)
            : base(container)
        {
            // The window title is a fixed resource label; Show changes only CaptionText.
            DisplayName = Resources.Labels.BusyDialog_Caption_Initialization;
        }

        #endregion

        #region Methods

        #region Public API

        public void Show(string caption)
        {
            CaptionText = caption;

            Container.Resolve<IWaitCursorEndpoint>().ShowWaitCursor();

            base.Show();
        }
        #endregion

        #region Properties

        public string CaptionText
        {
            get
            {
                return captionText;
            }
            private set
            {
                // PropertyChanged is raised only on a real change, so showing again with the same
                // caption raises nothing.
                if (captionText != value)
                {
                    captionText = value;
                    OnPropertyChanged("CaptionText");
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// This hides the base Close rather than overriding it, so the cursor reset runs only when
        /// Close is called through this type, as OnCloseCommandExecute does.
        /// </summary>
        public new void Close()
        {
            base.Close();

            Container.Resolve<IWaitCursorEndpoint>().ResetWaitCursor();
        }

        protected override void OnCloseCommandExecute(System.Windows.MessageBoxResult result)
        {
            Close();
        }

        protected override bool OnCloseCommandCanExecute(System.Windows.MessageBoxResult result)
        {
            // The close command is always disabled, so the user cannot dismiss the dialog; it
            // closes only when code calls Close.
            return false;
        }
        #endregion
        #endregion
    }
}
