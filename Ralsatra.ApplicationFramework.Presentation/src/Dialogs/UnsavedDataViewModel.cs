using System.Collections.Generic;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Foundation;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// View model for the dialog that warns about unsaved data.
    /// </summary>
    public class UnsavedDataViewModel : ModalDialogViewModelBase, IUnsavedDataViewModel
    {
        #region Fields
        /// <summary>
        /// Unsaved changes.
        /// </summary>
        private readonly List<string> unsavedChanges;

        /// <summary>
        /// WarningMessage
        /// </summary>
        private string warningMessage;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container">Unity container.</param>
        /// <param name="dispatcher">Dispatcher.</param>
        /// <param name="componentDispatcher">Component dispatcher.</param>
        public UnsavedDataViewModel(IUnityContainer container,
                                                 IDispatcher dispatcher,
                                                 IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            CreateLocalCommands();
            DisplayName = Resources.Messages.UnsavedDataDialogView_DisplayName;
            // The list is created once. ShowDialog refills it in place, so anyone holding
            // UnsavedChanges keeps the same instance.
            unsavedChanges = new List<string>();
        }
        #endregion

        #region Implemented methods

        /// <summary>
        /// Handles virtual method
        /// </summary>
        /// <param name="result"></param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // The passed result is not stored before closing.
            Close();
        }

        /// <summary>
        /// Handles virtual method
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        /// <summary>
        /// unsavedChanges property
        /// </summary>
        public List<string> UnsavedChanges
        {
            // This returns the live list rather than a copy, and each ShowDialog call replaces its
            // contents.
            get { return unsavedChanges; }
        }

        /// <summary>
        /// Warning message.
        /// </summary>
        public string WarningMessage
        {
            get { return warningMessage; }
            set 
            { 
                if (warningMessage != value)
                {
                    warningMessage = value;
                    // A null property name means all properties changed, not only WarningMessage.
                    OnPropertyChanged(null);
                }
            }
        }
        #endregion

        #region Public Interface
        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="unsavedChanges">List of unsaved data.</param>
        /// <param name="unsavedChangesAccessedFrom">Where the unsaved data dialog has been accessed from.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "unsavedChanges", Justification = "Need")]
        public MessageBoxResult ShowDialog(List<string> unsavedChanges, UnsavedChangesCaller unsavedChangesAccessedFrom)
        {
            // The list is cleared first so entries from an earlier showing do not remain. AddRange
            // throws if the argument is null, which happens after the list is already cleared.
            this.UnsavedChanges.Clear();
            this.UnsavedChanges.AddRange(unsavedChanges);

            // For any other caller value, WarningMessage keeps whatever the previous call set.
            if (unsavedChangesAccessedFrom == UnsavedChangesCaller.Logout)
            {
                WarningMessage = Resources.Messages.UnsavedDataDialogView_Logout_ErrorMessage;
            }
            else if (unsavedChangesAccessedFrom == UnsavedChangesCaller.Lock)
            {
                WarningMessage = Resources.Messages.UnsavedDataDialogView_Lock_ErrorMessage;
            }
            else if (unsavedChangesAccessedFrom == UnsavedChangesCaller.Exit)
            {
                WarningMessage = Resources.Messages.UnsavedDataDialogView_Exit_ErrorMessage;
            }

            // The result of the modal display is returned to the caller.
            return ShowModal();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        { 
        }

        /// <summary>
        /// Handles virtual method
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }
        #endregion
    }
}
