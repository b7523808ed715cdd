/*
 * Backs the run step of a wizard. It owns child view models for run details, tube selection, run
 * error handling and autogain, and decides when the error and autogain dialogs may be shown.
 * OnPrepare resolves the children, hooks their property changes, and subscribes to the first run's
 * autogain collections and to two aggregator events; OnRelease undoes those hooks. Errors for the
 * current run controller build up in a report list and a recoverable flag that are handed to the
 * error dialog and reset when the user answers it. While any regular modal dialog is open, the
 * non-modal error dialog and the autogain view are closed, and they are shown again once the modal
 * region is empty.
 */
namespace Dalsario.Process.Dialogs.Steps
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.Infrastructure;
    using Dalsario.Infrastructure.Events;
    using Dalsario.Infrastructure.Events.ExperimentHandling;
    using Dalsario.Infrastructure.Events.Instrument;
    using Dalsario.Infrastructure.Events.Run;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.Process.Dialogs.Run;
    using Dalsario.Process.Resources;

    /// <summary>
    /// Wizard page view model for the run step; it keeps the error and autogain state that drives
    /// the child dialogs.
    /// </summary>
    public class RunViewModel : WizardPageViewModelBase, IRunViewModel
    {
        #region Fields

        /// <summary>
        /// Used to subscribe to the run error and import events and to publish CyclerErrorConfirmed
        /// when an unrecoverable error is acknowledged.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Resolved in OnPrepare, so this and the other child view model fields are null before
        /// preparation.
        /// </summary>
        private IRunDetailsViewModel _runDetailsViewModel;

        private ITubeSelectorViewModel _tubeSelectorViewModel;

        private bool _isRightScreenPartVisible;

        /// <summary>
        /// Supplies the experiment whose first run is observed and the run controller whose errors
        /// are accepted.
        /// </summary>
        private IExperimentController _experimentController;

        private int _numberOfSubSteps;

        private IRunErrorHandlingViewModel _runErrorHandlingViewModel;

        /// <summary>
        /// Formatted error messages for the current run. Duplicates are not added, the whole list
        /// is passed to the error dialog each time it is shown, and it is cleared when the user
        /// answers.
        /// </summary>
        private ObservableCollection<string> _errorReports;

        /// <summary>
        /// Starts true and is combined with each new error's recoverability by AND, so one
        /// unrecoverable error keeps it false until a dialog answer resets it. Example: a
        /// recoverable error gives true &amp;&amp; true = true, then an unrecoverable one gives
        /// true &amp;&amp; false = false.
        /// </summary>
        private bool _errorsRecoverable;

        private bool _errorsOccurDuringRun;

        private IAutogainViewModel _autogainViewModel;

        /// <summary>
        /// Set when a run error interrupts an active autogain, so the autogain can be restarted if
        /// the user ignores the warning.
        /// </summary>
        private bool _isAutogainDialogActive;
        
        /// <summary>
        /// Live collection of the active views in the modal dialog region, taken in OnPrepare.
        /// Whether it is empty decides if the error and autogain dialogs may be shown.
        /// </summary>
        private IViewsCollection _activeModalDialogs;

        #endregion

        #region Construction/destruction/initialization

        public RunViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IExperimentController experimentController
            )
            : base(container)
        {
            DisplayName = Labels.StepMarker_Run;
            _experimentController = experimentController;
            _eventAggregator = eventAggregator;
            // Starting error state: no reports and recoverable, the same values that a dialog
            // answer restores.
            _errorReports = new ObservableCollection<string>();
            _errorsOccurDuringRun = false;
            _errorsRecoverable = true;
            _isAutogainDialogActive = false;
            _isRightScreenPartVisible = true;
        }

        /// <summary>
        /// Must run before OnActivate, which uses the child view models and the modal dialog
        /// collection assigned here.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            _runDetailsViewModel = Container.Resolve<IRunDetailsViewModel>();
            // The run details view model gets the controller before it is prepared.
            _runDetailsViewModel.ExperimentController = _experimentController;

            _tubeSelectorViewModel = Container.Resolve<ITubeSelectorViewModel>();

            _runErrorHandlingViewModel = Container.Resolve<IRunErrorHandlingViewModel>();
            _runErrorHandlingViewModel.Prepare(ScopedRegionManager);
            // Watches the error dialog's DialogResult so the user's answer can resume, stop or
            // confirm the run.
            _runErrorHandlingViewModel.PropertyChanged += DialogResultOnPropertyChanged;

            _autogainViewModel = Container.Resolve<IAutogainViewModel>();
            _autogainViewModel.Prepare(ScopedRegionManager);
            // Forwards IsAutogainActive changes so views bound to this page are notified.
            _autogainViewModel.PropertyChanged += AutogainViewOnPropertyChanged;

            // query region
            var regionManager = Container.Resolve<IRegionManager>();
            // Taken from the container-resolved region manager, not from the ScopedRegionManager
            // given to the children.
            IRegion region = regionManager.Regions[RegionNames.ModalDialogRegion];
            _activeModalDialogs = region.ActiveViews;

            // Only the first run is observed. With no runs, no autogain handlers are attached and
            // the tube list is not set.
            if (_experimentController != null && _experimentController.Experiment.Runs.Count > 0)
            {
                _experimentController.Experiment.Runs[0].AutogainPoints.CollectionChanged += OnAutogainChanged;
                _experimentController.Experiment.Runs[0].AutogainAcquisitions.CollectionChanged += OnAutogainAcquisitionsChanged;
                _tubeSelectorViewModel.TubeListRows = _experimentController.Experiment.Runs[0].Tubes;
            }

            // Each Prepare adds these subscriptions and OnRelease removes them again.
            _eventAggregator.GetEvent<ErrorOccurredDuringRunEvent>().Subscribe(OnErrorOccuredDuringRunEvent);
            _eventAggregator.GetEvent<ImportPropertyToExperimentSuccessfulEvent>().Subscribe(OnImportPropertyCompleted);

            // Children are prepared only when their own state allows it.
            if (_runDetailsViewModel.CanPrepare)
            {
                _runDetailsViewModel.Prepare(ScopedRegionManager);
            }

            if (_tubeSelectorViewModel.CanPrepare)
            {
                _tubeSelectorViewModel.Prepare(ScopedRegionManager);
            }
        }

        /// <summary>
        /// Listens to the modal region only while active, then shows any error or autogain dialog
        /// that became pending while the page was inactive.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            _activeModalDialogs.CollectionChanged += ActiveModalDialogsOnCollectionChanged;

            // Errors received while the page was inactive were only recorded; they are shown now
            // unless a regular modal dialog is open.
            if (ErrorsOccurDuringRun && !IsAtLeastOneModalDialogActive)
            {
                _runErrorHandlingViewModel.ShowNonModalDialog(_errorReports, _errorsRecoverable);
            }

            if (_autogainViewModel.IsAutogainActive && !IsAtLeastOneModalDialogActive)
            {
                _autogainViewModel.Activate();
            }

            if (_runDetailsViewModel.CanActivate)
            {
                _runDetailsViewModel.Activate();
            }

            if (_tubeSelectorViewModel.CanActivate)
            {
                _tubeSelectorViewModel.Activate();
            }
        }

        /// <summary>
        /// Closes the child dialogs and stops listening to the modal region, so region changes
        /// while the page is inactive cannot reopen them.
        /// </summary>
        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            _runDetailsViewModel.Deactivate();
            _tubeSelectorViewModel.Deactivate();

            if (_runErrorHandlingViewModel.IsActive)
            {
                _runErrorHandlingViewModel.CloseNonModalDialog();
            }

            if (_autogainViewModel.IsActive)
            {
                _autogainViewModel.Deactivate();
            }

            _activeModalDialogs.CollectionChanged -= ActiveModalDialogsOnCollectionChanged;
        }

        /// <summary>
        /// Undoes the hooks made in OnPrepare and releases the children; base.OnRelease runs last.
        /// </summary>
        protected override void OnRelease()
        {
            if (_runErrorHandlingViewModel != null)
            {
                _runErrorHandlingViewModel.PropertyChanged -= DialogResultOnPropertyChanged;
            }

            if (_experimentController != null && _experimentController.Experiment.Runs.Count > 0)
            {
                _experimentController.Experiment.Runs[0].AutogainPoints.CollectionChanged -= OnAutogainChanged;
                _experimentController.Experiment.Runs[0].AutogainAcquisitions.CollectionChanged -= OnAutogainAcquisitionsChanged;
            }
            _eventAggregator.GetEvent<ErrorOccurredDuringRunEvent>().Unsubscribe(OnErrorOccuredDuringRunEvent);
            _eventAggregator.GetEvent<ImportPropertyToExperimentSuccessfulEvent>().Unsubscribe(OnImportPropertyCompleted);

            if (_runDetailsViewModel.CanRelease)
            {
                _runDetailsViewModel.Release();
            }
            if (_tubeSelectorViewModel.CanRelease)
            {
                _tubeSelectorViewModel.Release();
            }
            if (_autogainViewModel.CanRelease)
            {
                _autogainViewModel.Release();
            }

            base.OnRelease();
        }

        #endregion

        #region IStepViewModel Members

        public override bool CanNavigateDirectlyToPage
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The wizard step marker shows the same label that the constructor sets as DisplayName.
        /// </summary>
        public override string StepLabel
        {
            get
            {
                return DisplayName;
            }
        }

        #endregion

        #region IRunViewModel Members

        /// <summary>
        /// Raises a change only when the value actually differs.
        /// </summary>
        public bool IsRightScreenPartVisible
        {
            get
            {
                return _isRightScreenPartVisible;
            }
            set
            {
                if (_isRightScreenPartVisible != value)
                {
                    _isRightScreenPartVisible = value;
                    OnPropertyChanged(() => IsRightScreenPartVisible);
                }
            }
        }

        public IViewModel RunDetailsViewModel
        {
            get
            {
                return _runDetailsViewModel;
            }
        }

        /// <summary>
        /// True when the modal dialog region holds any active view. It needs OnPrepare to have run,
        /// because the collection is assigned there.
        /// </summary>
        public bool IsAtLeastOneModalDialogActive
        {
            get { return _activeModalDialogs.Any(); }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Autogain", Justification = "Autogain is spelled correctly.")]
        public IViewModel AutogainViewModel
        {
            get
            {
                return _autogainViewModel;
            }
        }

        /// <summary>
        /// Reads through to the autogain view model; change notification comes from
        /// AutogainViewOnPropertyChanged.
        /// </summary>
        public bool IsAutogainActive
        {
            get
            {
                return _autogainViewModel.IsAutogainActive;
            }
        }

        public IViewModel TubeSelectorViewModel
        {
            get
            {
                return _tubeSelectorViewModel;
            }
        }

        public IExperimentController ExperimentController
        {
            get
            {
                return _experimentController;
            }
        }

        public IViewModel RunErrorHandlingViewModel
        {
            get
            {
                return _runErrorHandlingViewModel;
            }
        }

        /// <summary>
        /// Called when the import property command finished successfull. The handler of the event is called after the
        /// subscribed user interface commands are finished.
        /// </summary>
        /// <param name="obj"></param>
        private void OnImportPropertyCompleted(ImportPropertyToExperimentArguments obj)
        {
            if (_experimentController != null && _experimentController.Experiment.Runs.Count > 0)
            {
                // Runs[0] is subscribed again after an import. Handlers already attached to the
                // same run instance are detached first, so each handler is attached only once.
                _experimentController.Experiment.Runs[0].AutogainPoints.CollectionChanged -= OnAutogainChanged;
                _experimentController.Experiment.Runs[0].AutogainAcquisitions.CollectionChanged -= OnAutogainAcquisitionsChanged;
                _experimentController.Experiment.Runs[0].AutogainPoints.CollectionChanged += OnAutogainChanged;
                _experimentController.Experiment.Runs[0].AutogainAcquisitions.CollectionChanged += OnAutogainAcquisitionsChanged;
                // Reassigned so the tube selector shows the tubes of the first run as it is after
                // the import.
                _tubeSelectorViewModel.TubeListRows = _experimentController.Experiment.Runs[0].Tubes;
            }
        }

        /// <summary>
        /// Runs on every change to the modal dialog region. When modal dialogs are open, the error
        /// and autogain dialogs are closed; when the region empties, they are reopened if still
        /// pending.
        /// </summary>
        private void ActiveModalDialogsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Raised on every change, even when the region stays non-empty.
            OnPropertyChanged(() => IsAtLeastOneModalDialogActive);
            
            if (IsAtLeastOneModalDialogActive)
            {
                // a regular modal dialog is open, deactivate the autogain and the nonmodal run error dialog in case
                // they are active
                if (_runErrorHandlingViewModel.CanDeactivate)
                {
                    _runErrorHandlingViewModel.CloseNonModalDialog();
                }
                if (_autogainViewModel.CanDeactivate)
                {
                    _autogainViewModel.Deactivate();
                }
            }
            else
            {
                // Errors stay pending until answered, so closing the last modal dialog brings the
                // error dialog back with the full report list.
                if (ErrorsOccurDuringRun && _runErrorHandlingViewModel.CanActivate)
                {
                    _runErrorHandlingViewModel.ShowNonModalDialog(_errorReports, _errorsRecoverable);
                }

                if (_autogainViewModel.IsAutogainActive && _autogainViewModel.CanActivate)
                {
                    _autogainViewModel.Activate();
                }
            }
        }

        /// <summary>
        /// Handles a run error for the current run controller. The error is formatted, recorded
        /// once and logged to the audit trail, and if the page is active the error dialog is
        /// reopened with the updated list.
        /// </summary>
        private void OnErrorOccuredDuringRunEvent(ErrorOccurredDuringRunEventArgs eventArgs)
        {
            // Events from another run controller, or events that arrive when no run controller
            // exists, are dropped.
            if (_experimentController.RunController == null || eventArgs.RunControllerId != _experimentController.RunController.UniqueId)
            {
                // eventArgs is not raised for the current run: ignore it
                return;
            }

            var severityString = eventArgs.ErrorSeverity.ToStringUIWithId();
            var errorDescriptionString = eventArgs.ErrorDescription.ToStringUIWithId();

            // Severity and description are combined into one localized string, and that string is
            // what the duplicate check compares.
            var completeErrorDetails = new RalsatraMessage(Dalsario.Process.Resources.Labels.MessageKeys.Run_ErrorSeverityAndDescriptionFormat, severityString, errorDescriptionString);
            string errorReportString = completeErrorDetails.ToStringUI();

            // A report identical to one already in the list is ignored entirely: it is not logged
            // and does not change recoverability.
            if (!_errorReports.Contains(errorReportString))
            {
                _errorReports.Add(errorReportString);
                _errorsRecoverable = _errorsRecoverable && eventArgs.IsErrorRecoverable;
                ErrorsOccurDuringRun = true;
                _experimentController.ExperimentAuditTrailService.LogMessage(eventArgs.ErrorDescription, MessageType.Error);

                // When the page is inactive the error is only recorded; OnActivate shows it later.
                if (IsActive)
                {
                    // The dialog is closed first and reopened below, so it shows the list with the
                    // new entry.
                    if (_runErrorHandlingViewModel.IsActive)
                    {
                        _runErrorHandlingViewModel.CloseNonModalDialog();
                    }

                    if (_autogainViewModel.IsAutogainActive)
                    {
                        // This flag is cleared when the user answers the error dialog.
                        _isAutogainDialogActive = true;
                        _autogainViewModel.IsAutogainActive = false;
                    }

                    _runErrorHandlingViewModel.ShowNonModalDialog(_errorReports, _errorsRecoverable);
                }
            }                
        }

        /// <summary>
        /// Is called when the autogain collection is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnAutogainChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Hands the current point collection to the autogain view model on every change.
            _autogainViewModel.AutogainPoints = _experimentController.Experiment.Runs[0].AutogainPoints;

            if (!_autogainViewModel.IsAutogainActive || _autogainViewModel.IsAutogainFinished)
            {
                // In both cases, the loaded gains have been changed and autogain in Start gets activated after the impor-
                // ted gains have been analyzed.
                // However, this procedure needs only needs to be processed if there are no errors, as the analysis is
                // performed without interactive confirmation of the errors first.
                if (!ErrorsOccurDuringRun)
                {
                    // Finished is cleared before Active is set, so listeners reacting to
                    // IsAutogainActive see an unfinished autogain.
                    _autogainViewModel.IsAutogainFinished = false;
                    _autogainViewModel.IsAutogainActive = true;
                }                
            }
        }

        /// <summary>
        /// Is called when the autogain acquisition points are changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnAutogainAcquisitionsChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // An empty acquisition list is taken to mean autogain is done; changes that leave
            // items in the list do nothing here.
            if (_experimentController.Experiment.Runs[0].AutogainAcquisitions.Count == 0)
            {
                _autogainViewModel.IsAutogainFinished = true;
                _runDetailsViewModel.UpdateAutogainFinished();
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Autogain", Justification = "Autogain is spelled correctly.")]
        public void AutogainViewOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsAutogainActive is forwarded; other autogain property changes raise nothing on
            // this page.
            if (e.PropertyName == "IsAutogainActive")
            {
                OnPropertyChanged(() => IsAutogainActive);
            }
        }

        /// <summary>
        /// Each of the three handled answers clears the report list and restores the recoverable
        /// flag; any other dialog result leaves the error state as it is.
        /// </summary>
        public void DialogResultOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName.Equals("DialogResult"))
            {
                RunErrorHandlingDialogResultType dialogResult = _runErrorHandlingViewModel.DialogResult;
                
                if (dialogResult.Equals(RunErrorHandlingDialogResultType.IgnoreWarning))
                {
                    // User has chosen to resume the run. Reset the error state.
                    _errorReports.Clear();
                    _errorsRecoverable = true;
                    ErrorsOccurDuringRun = false;
                    
                    // Restarts the autogain that OnErrorOccuredDuringRunEvent stopped when the
                    // error arrived.
                    if (_isAutogainDialogActive)
                    {
                        _autogainViewModel.IsAutogainActive = true;
                    }
                    _isAutogainDialogActive = false;
                }
                else if (dialogResult.Equals(RunErrorHandlingDialogResultType.StopRun))
                {
                    // User has chosen to stop the run.
                    _errorReports.Clear();
                    _errorsRecoverable = true;
                    ErrorsOccurDuringRun = false;
                    _isAutogainDialogActive = false;
                    // Unlike IgnoreWarning, an autogain interrupted by the error is not restarted
                    // here; the experiment is stopped instead.
                    _experimentController.StopExperiment();
                }
                else if (dialogResult.Equals(RunErrorHandlingDialogResultType.OkConfirmation))
                {
                    // User has acknowledged the unrecoverable error.
                    _errorReports.Clear();
                    _errorsRecoverable = true;
                    ErrorsOccurDuringRun = false;
                    _isAutogainDialogActive = false;
                    // Published with an empty argument, so subscribers learn only that the
                    // unrecoverable error was confirmed.
                    _eventAggregator.GetEvent<CyclerErrorConfirmed>().Publish(EmptyEventArgument.Empty);
                }
            }
        }

        /// <summary>
        /// Set by the run error handler and cleared by the dialog answer handler; a change is
        /// raised only when the value actually changes.
        /// </summary>
        public bool ErrorsOccurDuringRun
        {
            get
            {
                return _errorsOccurDuringRun;
            }
            set
            {
                if (_errorsOccurDuringRun != value)
                {
                    _errorsOccurDuringRun = value;
                    OnPropertyChanged(() => ErrorsOccurDuringRun);
                }
            }
        }

        #endregion

        #region IFixedPageViewModel Members
        public bool HasMenu
        {
            get
            {
                return false; // we do not want a menu item on the run page
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        public ObservableCollection<IFixedPageViewModel> SubStepViewModels { get; private set; }

        public int NumberOfSubSteps
        {
            get
            {
                return _numberOfSubSteps;
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        public RalsatraParameterCommand<IFixedPageViewModel> MoveToSubStepCommand { get; private set; }
        #endregion
    }
}
