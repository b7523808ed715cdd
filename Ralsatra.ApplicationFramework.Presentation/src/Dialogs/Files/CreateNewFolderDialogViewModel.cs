namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using System.Windows;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.Resources;

    /// <summary>
    /// <see cref="IViewModel"/> for the 'Create new folder'-dialog.
    /// </summary>
    public class CreateNewFolderDialogViewModel : ModalDialogViewModelBase, ICreateNewFolderDialogViewModel
    {
        #region Fields
        private FolderNameContext folderNameContext;
        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateNewFolderDialogViewModel"/> class.
        /// </summary>
        /// <param name="container">The container is responsible for creating the instances of all needed services (with their dependencies).</param>
        /// <param name="dispatcher">An IDispatcher implementation used for UI thread invokes.</param>
        /// <param name="componentDispatcher">An IComponentDispatcher implementation used for PRISM UI thread invokes.</param>
        public CreateNewFolderDialogViewModel(IUnityContainer container, IDispatcher dispatcher,  IComponentDispatcher componentDispatcher) : 
            base(container, dispatcher, componentDispatcher)
        {
            // The commands must exist before anything can call ReevaluateCommandsCanExecute, which
            // dereferences OkayCommand.
            this.CreateLocalCommands();

            this.DisplayName = Labels.CreateNewFolderDialog_Caption;
        }

        #endregion

        #region CreateNewFolderDialogViewModel Overriden Members

        /// <summary>
        /// Called when the (modal) dialog is closed by pressing the standard 'X'-button of the window.
        /// </summary>
        /// <param name="result">The result associated with the dialog, which is being closed. This passed on by the standard 'X'-button of the window.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Cancel and the 'X'-button both close without setting DialogResult, so only the OK
            // path yields MessageBoxResult.OK.
            this.Close();
        }

        /// <summary>
        /// Determines whether the dialog is allowed to be closed by pressing the standard 'X'-button of the window.
        /// </summary>
        /// <param name="result">The result associated with the dialog, which is being closed. This passed on by the standard 'X'-button of the window.</param>
        /// <returns><c>true</c> if the dialog window is allowed to be closed; otherwise, <c>false</c>.</returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Gets the okay command for this dialog.
        /// </summary>
        /// <value>The okay command for this dialog.</value>
        public RalsatraParameterCommand<MessageBoxResult> OkayCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the returned value for the dialog.
        /// </summary>
        /// <value>The returned value for the dialog.</value>
        public FolderNameContext FolderNameContext
        {
            get
            {
                return this.folderNameContext;
            }

            private set
            {
                if (this.folderNameContext != value)
                {
                    this.folderNameContext = value;
                    this.OnPropertyChanged("FolderNameContext");
                }
            }
        }

        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.OkayCommand = new RalsatraParameterCommand<MessageBoxResult>(this, this.OnOkayCommand, this.OnOkayCommandCanExecute);
        }

        /// <summary>
        /// Reevaluates the the 'CanExecute' value for all the commands.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.OkayCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Called to determine if the okay command can be executed.
        /// </summary>
        /// <param name="result">Dialog result command parameter.</param>
        /// <returns>True if the command can be executed.</returns>
        private bool OnOkayCommandCanExecute(MessageBoxResult result)
        {
            // Validity is delegated to the context, so OK stays disabled until the entered name
            // passes its validation. FolderNameContext must be set, through ShowDialog, before WPF
            // queries this.
            return this.FolderNameContext.IsValid();
        }

        /// <summary>
        /// Called when the okay command is executed.
        /// </summary>
        /// <param name="result">Dialog result command parameter.</param>
        private void OnOkayCommand(MessageBoxResult result)
        {
            // DialogResult is set before the dialog is closed so that ShowModal returns OK.
            this.DialogResult = MessageBoxResult.OK;

            this.OnDialogClosed();
        }

        /// <summary>
        /// Shows this dialog with the specified folder name context.
        /// </summary>
        /// <param name="folderNameContext">The folder Name Context.</param>
        /// <returns>The result of the dialog.</returns>
        public MessageBoxResult ShowDialog(FolderNameContext folderNameContext)
        {
            this.FolderNameContext = folderNameContext;

            // The handler re-queries OK on every keystroke, because the TextBox updates the source
            // on each PropertyChanged.
            this.FolderNameContext.PropertyChanged += this.OnFolderNameContext_PropertyChanged;

            // This blocks until the dialog closes; the handler is detached only afterwards. If
            // ShowModal throws, the subscription stays attached to the caller's context.
            var result = this.ShowModal();

            // Detaching here keeps a context that outlives the dialog from holding a reference to
            // this view model.
            this.FolderNameContext.PropertyChanged -= this.OnFolderNameContext_PropertyChanged;

            return result;
        }

        /// <summary>
        /// Called when the folder name context property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnFolderNameContext_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OkayCommand.RaiseCanExecuteChanged();
        }
    }
}
