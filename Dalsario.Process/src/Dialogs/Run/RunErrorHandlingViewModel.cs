using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using IDispatcher = Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers.IDispatcher;
using IComponentDispatcher = Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers.IComponentDispatcher;

namespace Dalsario.Process.Dialogs.Run
{
    /// <summary>
    /// This view-model is used for the Data Error Handling view.
    /// </summary>
    public class RunErrorHandlingViewModel : ViewModelBase, IRunErrorHandlingViewModel
    {
        #region Constants and Fields

        /// <summary>
        /// The dispatcher.
        /// </summary>
        private readonly IDispatcher dispatcher;

        /// <summary>
        /// The component dispatcher.
        /// </summary>
        private readonly IComponentDispatcher componentDispatcher;

        /// <summary>
        /// The dispatcher frame.
        /// </summary>
        private DispatcherFrame dispatcherFrame;

        /// <summary>
        /// flag to show/hide warning panel
        /// </summary>
        private bool isIcon;

        /// <summary>
        /// flag to show/hide error panel
        /// </summary>
        private bool isError;

        /// <summary>
        /// The error collection.
        /// </summary>
        private ObservableCollection<string> errorCollection;

        /// <summary>
        /// Flag for showing dialog as non modal
        /// </summary>
        private bool nonModalDialog;

        /// <summary>
        /// The user selection from the dialog
        /// </summary>
        private RunErrorHandlingDialogResultType dialogResult;

        #region commands;
        /// <summary>
        /// The _ignore warning command
        /// </summary>
        private ICommand ignoreWarningCommand;

        /// <summary>
        /// The _stop run command.
        /// </summary>
        private ICommand stopRunCommand;

        /// <summary>
        /// The _ok and confirmation command
        /// </summary>
        private ICommand okConfirmationCommand;

        #endregion

        #endregion Constants and Fields

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="RunErrorHandlingViewModel" /> class.
        /// </summary>
        /// <param name="container">
        /// The unity container.
        /// </param>
        /// <param name="dispatcher">
        /// The dispatcher service.
        /// </param>
        /// <param name="componentDispatcher">
        /// The component dispatcher.
        /// </param>
        public RunErrorHandlingViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container)
        {
            // Commands are created first so the bound properties are never null when the view
            // binds.
            this.CreateLocalCommands();

            DisplayName = "Data error handling";       

            this.dispatcher = dispatcher;
            this.componentDispatcher = componentDispatcher;
            // Defaults to non-modal, so a Close before any Show deactivates rather than looking
            // for a frame.
            nonModalDialog = true;
            dialogResult = RunErrorHandlingDialogResultType.None;
            errorCollection = new ObservableCollection<string>();
        }
   
        /// <summary>
        /// Called when this ViewModel is being disposed, i.e. to free the resources.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            // Both panel flags are cleared so that a later show starts with neither view visible
            // until ShowModalDialog or ShowNonModalDialog sets one.
            this.UseWarningView = false;
            this.UseErrorView = false;
        }

        /// <summary>
        /// Called when this ViewModel is being deactivated, i.e. when being hidden.
        /// </summary>
        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            this.UseWarningView = false;
            this.UseErrorView = false;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the result value.
        /// </summary>
        public RunErrorHandlingDialogResultType DialogResult
        {
            get
            {
                return this.dialogResult;
            }

            set
            {
               this.dialogResult = value;
                OnPropertyChanged("DialogResult");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not Warning View should be used.
        /// </summary>
        public bool UseWarningView
        {
            get
            {
                return this.isIcon;
            }
            
            set
            {
                this.isIcon = value;
                OnPropertyChanged("UseWarningView");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not Error View should be used.
        /// </summary>
        public bool UseErrorView
        {
            get
            {
                return this.isError;
            }

            set
            {
                this.isError = value;
                OnPropertyChanged("UseErrorView");
            }
        }

        /// <summary>
        /// Gets or sets list of error collection.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RC: No need to change.")]
        public ObservableCollection<string> ErrorCollection
        {
            get
            {
                return this.errorCollection;
            }
            
            set
            {
                this.errorCollection = value;
                OnPropertyChanged("ErrorCollection");
            }
        }
        #endregion

        /// <summary>
        /// This will show the modal dialog.
        /// </summary>        
        public RunErrorHandlingDialogResultType ShowModalDialog(ObservableCollection<string> listOfErrors, bool isHigherErrorRecoverable)
        {
            // The caller's collection is stored directly, not copied, so later changes the caller
            // makes to it show up in the open dialog. Writing the field and raising the
            // notification by hand sets the same state as the ErrorCollection setter.
            this.errorCollection = listOfErrors;
            OnPropertyChanged("ErrorCollection");

            // Exactly one panel is visible: recoverable errors show the warning view with ignore
            // available, and anything else shows the error view.
            this.UseWarningView = isHigherErrorRecoverable;
            this.UseErrorView = !isHigherErrorRecoverable;
            // The mode field is set before Show so that a later Close chooses between deactivating
            // and ending the modal frame correctly.
            this.nonModalDialog = false;
            this.Show(this.nonModalDialog);
            return this.DialogResult;
        }

        /// <summary>
        /// This will show the non-modal window.
        /// </summary>
        public void ShowNonModalDialog(ObservableCollection<string> listOfErrors,  bool isHigherErrorRecoverable)
        {
            this.errorCollection = listOfErrors;
            OnPropertyChanged("ErrorCollection");

            this.UseWarningView = isHigherErrorRecoverable;
            this.UseErrorView = !isHigherErrorRecoverable;
            this.nonModalDialog = true;
            this.Show(this.nonModalDialog);
        }

        /// <summary>
        /// This will close the non-modal window.
        /// </summary>
        public void CloseNonModalDialog()
        {
            this.Close();
        }

        /// <summary>
        /// This will close/Deactivate the window accordingly.
        /// </summary>
        private void Close()
        {
            // Non-modal dialogs have no dispatcher frame, so they are only deactivated. A modal
            // close with no frame pushed does nothing.
            if (this.nonModalDialog)
            {
                this.Deactivate();
            }
            else if (this.dispatcherFrame != null)
            {
                // Ending the frame lets the nested loop inside Show unwind; the finally block
                // there then restores the wait cursor, pops modal state, deactivates and releases
                // the view.
                this.dispatcherFrame.Continue = false; 
            }
        }

        /// <summary>
        /// This will show the modal and non-modal window accordingly.
        /// </summary>
        /// <param name="nonModalDialog">
        /// The non modal dialog is true for a non-modal dialog, false for a modal dialog.
        /// </param>
        /// <returns>
        /// The dialog dialogResult.
        /// </returns>
        private RunErrorHandlingDialogResultType Show(bool nonModalDialog)
        {
            if (nonModalDialog)
            {
               this.Activate();
               // For the non-modal case the result is reset right away, because no caller waits
               // for a value; any earlier selection would otherwise linger.
               this.DialogResult = RunErrorHandlingDialogResultType.None;
            }
            else
            {
                var waitCursorEndpoint = this.Container.Resolve<IWaitCursorEndpoint>();
                var regionManager = this.Container.Resolve<IRegionManager>();

                // The modal view is placed into the named region for the duration of the call and
                // released in the finally block, so each modal show prepares it again.
                this.Prepare(regionManager, "DataErrorHandlerPanel");
                this.Activate();

                // The wait cursor state is captured before the modal loop so the cursor is hidden
                // while the user decides and then restored in the finally block, even if the loop
                // exits by exception.
                bool isWaitCursorEnabled = waitCursorEndpoint.IsWaitCursorEnabled;
                if (isWaitCursorEnabled)
                {
                    waitCursorEndpoint.ResetWaitCursor();
                }

                try
                {
                    // PushModal is paired with PopModal in the finally block; both must stay
                    // balanced or component message filtering stays in modal mode after the dialog
                    // closes.
                    this.componentDispatcher.PushModal();

                    // The modal path blocks here in a nested message loop until Close sets
                    // Continue to false on this frame, so ShowModalDialog only returns after the
                    // user picks a button. The frame is stored in a field so Close can reach it
                    // from the command handlers.
                    this.dispatcherFrame = new DispatcherFrame();
                    this.dispatcher.PushFrame(this.dispatcherFrame);
                }
                finally
                {
                    if (isWaitCursorEnabled)
                    {
                        waitCursorEndpoint.ShowWaitCursor();
                    }

                    this.componentDispatcher.PopModal();
                    
                    // Clearing the frame means a later Close call with no modal loop running does
                    // nothing instead of touching a finished frame.
                    this.dispatcherFrame = null;

                    this.Deactivate();
                    this.Release();
                }
            }
            return this.DialogResult;
        }

        /// <summary>
        /// This method is called when IgnoreWarningCommand is triggered, i.e. when the user selects ignore warning button.
        /// </summary>
        /// <param name="obj">The object passed as argument.</param>
        private void OnIgnoreWarningExecute(EmptyCommandArgument obj)
        {
            this.DialogResult = RunErrorHandlingDialogResultType.IgnoreWarning;
            this.Close();
        }

        /// <summary>
        /// This method decides whether or not IgnoreWarningCommand can be executed.
        /// </summary>
        /// <param name="obj">The object it was passed.</param>
        /// <returns>
        /// True for confirmation button.
        /// </returns>
        private bool OnCanIgnoreWarningExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        /// <summary>
        /// This method is called when StopRunCommand is triggered, i.e. when the user selects stop run  button.
        /// </summary>
        /// <param name="obj">The object passed as parameter.</param>
        private void OnStopRunExecute(EmptyCommandArgument obj)
        {
            // Close runs before the result is set here, unlike the other two handlers. On the
            // modal path this works only because ending the frame does not unwind the loop until
            // this handler returns, so StopRun is set before Show reads DialogResult.
            this.Close();
            this.DialogResult = RunErrorHandlingDialogResultType.StopRun;
        }

        /// <summary>
        /// This method decides whether or not StopRunCommand can be executed.
        /// </summary>
        /// <param name="obj">The object passed as parameter.</param>
        /// <returns>
        /// True for stop run button.
        /// </returns>
        private bool OnCanStopRunExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        /// <summary>
        /// This method is called when OkConfirmationCommand is triggered, i.e. when the user selects OK/Confirmation button.
        /// </summary>
        /// <param name="obj">The object it was passed.</param>
        private void OnOKConfirmationExecute(EmptyCommandArgument obj)
        {
            this.DialogResult = RunErrorHandlingDialogResultType.OkConfirmation;
            this.Close();            
        }

        /// <summary>
        /// This method decides whether or not OkConfirmationCommand can be executed.
        /// </summary>
        /// <param name="obj">The object it was passed.</param>
        /// <returns>
        /// True for ok/confirmation button.
        /// </returns>
        private bool OnCanOKConfirmationExecute(EmptyCommandArgument obj)
        {
            return true;
        }
        /// <summary>
        /// Create Local Commands for all the buttons which we are using.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.IgnoreWarningCommand = new RalsatraCommand(this, this.OnIgnoreWarningExecute, this.OnCanIgnoreWarningExecute);
            this.StopRunCommand = new RalsatraCommand(this, this.OnStopRunExecute, this.OnCanStopRunExecute);
            this.OkConfirmationCommand = new RalsatraCommand(this, this.OnOKConfirmationExecute, this.OnCanOKConfirmationExecute);
        }

        /// <summary>
        /// Gets the command used to ignore the warning associated with run.
        /// </summary>
        public ICommand IgnoreWarningCommand
        {
            get { return this.ignoreWarningCommand; }
            private set { this.ignoreWarningCommand = value; }
        }

        /// <summary>
        /// Gets the command used to stop the run.
        /// </summary>
        public ICommand StopRunCommand
        {
            get { return this.stopRunCommand; }
            private set { this.stopRunCommand = value; }
        }

        /// <summary>
        /// Gets the command used to ok/confirm the any error/action as performed.
        /// </summary>
        public ICommand OkConfirmationCommand
        {
            get { return this.okConfirmationCommand; }
            private set { this.okConfirmationCommand = value; }
        }
    }
}
