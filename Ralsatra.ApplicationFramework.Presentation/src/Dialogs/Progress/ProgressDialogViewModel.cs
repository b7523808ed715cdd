namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress
{
    using System;
    using System.Globalization;
    using System.Windows;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.ApplicationFramework.Presentation.Resources;

    /// <summary>
    /// View model for the progress dialog (that displays the progress of an operation).
    /// </summary>
    /// <remarks>
    /// Note that, as this dialog is not modal (compared if a 'Are you sure?' confirmation dialog),
    /// this dialog should be opened as a window (using <see cref="NonModalDialogViewModelBase.ShowWindow"/>)
    /// instead of using <see cref="ModalDialogViewModelBase.ShowModal"/>, which means that the dialog can
    /// never return an explicit dialog result. So it does not use <see cref="ModalDialogViewModelBase.DialogResult"/>
    /// to return an explicit dialog result in order to complete a certain task.
    /// </remarks>
    public class ProgressDialogViewModel : NonModalDialogViewModelBase, IProgressDialogViewModel
    {
        #region Fields

        /// <summary>
        /// Holds the value last pushed through UpdateEstimatedTimeRemaining; it is never computed
        /// here.
        /// </summary>
        private TimeSpan estimatedTimeRemaining;
        private int progress;
        /// <summary>
        /// Set once on the first cancel and never reset, so a dialog instance can only be cancelled
        /// one time.
        /// </summary>
        private bool isCanceling;

        #endregion

        #region ProgressDialogViewModel_ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressDialogViewModel" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ProgressDialogViewModel(IUnityContainer container)
            : base(container)
        {
            this.DisplayName = Labels.ProgressDialog_Caption;
        }

        #endregion

        #region ProgressDialogViewModel Public Members

        /// <summary>
        /// Gets the description of the action being performed.
        /// </summary>
        /// <value>The description of the action being performed.</value>
        public string ActionDescription
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether the progress of the action performed by this dialog is 'indeterminate' or not.
        /// </summary>
        /// <value><c>true</c> if the progress of the action is indeterminate; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// Indeterminate progress means the exact end-state is not known yet. It is an action which will end at 
        /// some undefined time in the future. In general this is to indicate to the user that the action is 
        /// in progress and the application is busy.
        /// </remarks>
        public bool IsIndeterminate
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether the estimated remaining time is shown in this dialog.
        /// </summary>
        /// <value><c>true</c> if the estimated remaining time is shown; otherwise, <c>false</c>.</value>
        public bool ShowRemainingTime
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether the estimated remaining time is not visible.
        /// </summary>
        /// <value><c>true</c> if the estimated remaining time is not visible.; otherwise, <c>false</c>.</value>
        public bool IsEstimatedTimeRemainingNotVisible
        {
            get
            {
                // Despite its name, this is true when the remaining time should be visible: only
                // for a determinate bar and only when the caller asked for it, so either condition
                // alone hides it.
                return !this.IsIndeterminate && this.ShowRemainingTime;
            }
        }

        /// <summary>
        /// Shows the specified action description.
        /// </summary>
        /// <param name="actionDescription">The description of the action for which to show the progress.</param>
        /// <param name="isIndeterminate">A value indicating whether the progress bar is indeterminate.</param>
        /// <param name="showRemainingTime">A value indicating whether the estimated remaining time should be shown.</param>
        public void Show(string actionDescription, bool isIndeterminate, bool showRemainingTime)
        {
            // These are set before the base Show so that bindings read the final values when the
            // window first renders.
            this.IsIndeterminate = isIndeterminate;
            this.ActionDescription = actionDescription;
            this.ShowRemainingTime = showRemainingTime;

            this.Show();
        }

        /// <summary>
        /// Updates the progress.
        /// </summary>
        /// <param name="newProgress">The new progress value.</param>
        public void UpdateProgress(int newProgress)
        {
            this.Progress = newProgress;
        }

        /// <summary>
        /// Updates the estimated time remaining.
        /// </summary>
        /// <param name="newEstimatedTimeRemaining">The new estimated time remaining.</param>
        public void UpdateEstimatedTimeRemaining(TimeSpan newEstimatedTimeRemaining)
        {
            this.EstimatedTimeRemaining = newEstimatedTimeRemaining;
        }

        #endregion

        #region ProgressDialogViewModel Events

        /// <summary>
        /// Occurs when the operation has been canceled (after the 'Cancel' button has been pressed).
        /// </summary>
        public event EventHandler<EventArgs> Canceled;
        
        #endregion

        #region ProgressDialogViewModel Private Methods

        /// <summary>
        /// Called when the 'X'-button of the dialog is pressed.
        /// </summary>
        /// <remarks>
        /// Note that, as this dialog is not modal (compared if a 'Are you sure?' confirmation dialog),
        /// this dialog should be opened as a window (using <see cref="ModalDialogViewModelBase.ShowWindow"/>)
        /// instead of using <see cref="ModalDialogViewModelBase.ShowModal"/>, which means that the dialog can
        /// never return an explicit dialog result. So it does not use <see cref="ModalDialogViewModelBase.DialogResult"/>
        /// to return an explicit dialog result in order to complete a certain task.
        /// </remarks>
        /// <param name="result">The result of the dialog is passed by the 'X'-buttons command to the view model.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            if (result == MessageBoxResult.Cancel)
            {
                // The flag has to be set before the commands are reevaluated; otherwise the Cancel
                // button would stay enabled and a second click could raise Canceled again.
                this.isCanceling = true;
                this.ReevaluateCommandsCanExecute();
                // The window is not closed here. The owner of the operation handles Canceled and
                // decides when the dialog goes away.
                this.OnCancel();
            }
            else
            {
                // This dialog binds only Cancel to the close command, so any other result means a
                // wrong binding. Failing loudly here is preferred to ignoring it.
                throw new InvalidOperationException(StringFormatter.Format(CultureInfo.InvariantCulture, TechnicalMessages.ProgressDialog_UnexpectedDialogResultException));
            }
        }

        /// <summary>
        /// Determines whether the 'X'-button of the dialog can be clicked.
        /// </summary>
        /// <remarks>
        /// Note that, as this dialog is not modal (compared if a 'Are you sure?' confirmation dialog),
        /// this dialog should be opened as a window (using <see cref="ModalDialogViewModelBase.ShowWindow"/>)
        /// instead of using <see cref="ModalDialogViewModelBase.ShowModal"/>, which means that the dialog can
        /// never return an explicit dialog result. So it does not use <see cref="ModalDialogViewModelBase.DialogResult"/>
        /// to return an explicit dialog result in order to complete a certain task.
        /// </remarks>
        /// <param name="result">The result of the dialog is passed by the 'X'-buttons command to the view model.</param>
        /// <returns>
        /// <c>true</c> if the 'X'-button of the dialog can be clicked; otherwise, <c>false</c>.
        /// </returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            if (result == MessageBoxResult.Cancel)
            {
                // Allow 'Cancel' only if the cancel hasn't been clicked before.
                return !this.isCanceling;
            }
            else
            {
                // This mirrors the execute check, so any result other than Cancel is rejected both
                // when the command is queried and when it runs.
                throw new InvalidOperationException(StringFormatter.Format(CultureInfo.InvariantCulture, TechnicalMessages.ProgressDialog_UnexpectedDialogResultException));
            }
        }

        /// <summary>
        /// Called when the cancel button is pressed.
        /// </summary>
        private void OnCancel()
        {
            // The delegate is copied to a local first, so a handler unsubscribing between the null
            // check and the call cannot cause a NullReferenceException.
            EventHandler<EventArgs> localCanceled = this.Canceled;
            if (localCanceled != null)
            {
                localCanceled(this, EventArgs.Empty);
            }
        } 

        #endregion

        #region ProgressDialogViewModel Properties

        /// <summary>
        /// Gets or sets the estimated time remaining.
        /// </summary>
        /// <value>The estimated time remaining.</value>
        public TimeSpan EstimatedTimeRemaining
        {
            get
            {
                return this.estimatedTimeRemaining;
            }

            set
            {
                // Change notification is raised only on a real change, which keeps frequent
                // identical updates from the worker from flooding the UI with redraws.
                if (this.estimatedTimeRemaining != value)
                {
                    this.estimatedTimeRemaining = value;
                    this.OnPropertyChanged("EstimatedTimeRemaining");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the progress (in percent) of the action performed.
        /// </summary>
        /// <value>The progress (in percent) of the action performed.</value>
        public int Progress
        {
            get
            {
                return this.progress;
            }

            set
            {
                // The value is not clamped. Callers must keep it within the range the bound
                // progress bar expects; the documentation says percent, so 0 to 100.
                if (this.progress != value)
                {
                    this.progress = value;
                    this.OnPropertyChanged("Progress");
                }
            }
        } 
        #endregion
    }
}
