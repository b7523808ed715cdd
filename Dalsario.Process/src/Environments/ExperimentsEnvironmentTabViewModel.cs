using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.Unity;
using RALSATRA.Device.ApplicationServices.RotorGene;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.ExperimentHandling;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Dalsario.Infrastructure.Resources;
using Dalsario.ObjectModel.AuditTrail;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.Process.Dialogs;
using Dalsario.Process.Dialogs.TabControl;
using Dalsario.Process.Events;
using Dalsario.Process.Resources;
using ConstantValues = Dalsario.Process.Resources.ConstantValues;
using Errors = Dalsario.Process.Resources.Errors;
using Labels = Dalsario.Infrastructure.Resources.Labels;
using Messages = Dalsario.Process.Resources.Messages;
using ProcessLabels = Dalsario.Process.Resources.Labels;
using TechnicalMessageKeys = Dalsario.Process.Resources.TechnicalMessages.MessageKeys;

namespace Dalsario.Process.Environments
{
    /// <summary>
    /// This class is used as a view-model for visualization of experiment tabs on the tabbed environment
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1502:AvoidExcessiveComplexity",
        Justification = "RC see JIRA task DALSARIO-2961.")]
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1506:AvoidExcessiveClassCoupling",
        Justification = "RC: see JIRA task DALSARIO-2961.")]
    public class ExperimentsEnvironmentTabViewModel : FlexibleTabControlViewModelBase, IExperimentsEnvironmentTabViewModel
    {
        #region Fields

        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        private List<IExperimentViewModel> _pendingViewModels;
        private IBusyDialogViewModel _busyDialogViewModel;
        private ICountOpenExperimentsService _countOpenExperimentsService;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentsEnvironmentTabViewModel"/> class:
        /// the experiment tabs live in the results workspace region.
        /// </summary>
        /// <param name="container">The container the experiment view models are resolved from.</param>
        /// <param name="eventAggregator">Carries the requests to create and open experiments.</param>
        /// <param name="busyDialogViewModel">Shows that a run file is being imported.</param>
        /// <param name="countOpenExperimentsService">Counts the open experiments against the maximum.</param>
        public ExperimentsEnvironmentTabViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IBusyDialogViewModel busyDialogViewModel,
            ICountOpenExperimentsService countOpenExperimentsService)
            : base(container, MvvmRegionNames.ResultsWorkspace)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _busyDialogViewModel = busyDialogViewModel;
            _countOpenExperimentsService = countOpenExperimentsService;
            _pendingViewModels = new List<IExperimentViewModel>();
        }

        #endregion Constructors

        #region IViewModel members

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            _eventAggregator.GetEvent<CreateEmptyExperimentEvent>().Subscribe(OnCreateEmptyExperiment);
            _eventAggregator.GetEvent<CreateExperimentFromFileSystemEvent>().Subscribe(OnCreateExperimentFromFilesystem);
            _eventAggregator.GetEvent<CreateExperimentFromExperimentEvent>().Subscribe(OnCreateExperimentFromExperiment);
            _eventAggregator.GetEvent<CreateExperimentFromRotorgeneFileSystemEvent>().Subscribe(OnCreateExperimentFromRotorgeneFilesystem);
            _eventAggregator.GetEvent<ExperimentCreationSuccessfulEvent>().Subscribe(OnExperimentCreationSuccessful);
            _eventAggregator.GetEvent<ExperimentCreationFailureEvent>().Subscribe(OnExperimentCreationFailure);
        }

        /// <summary>
        /// Releases the instance of this object.
        /// </summary>
        protected override void OnRelease()
        {
            _eventAggregator.GetEvent<CreateEmptyExperimentEvent>().Unsubscribe(OnCreateEmptyExperiment);
            _eventAggregator.GetEvent<CreateExperimentFromFileSystemEvent>().Unsubscribe(OnCreateExperimentFromFilesystem);
            _eventAggregator.GetEvent<CreateExperimentFromExperimentEvent>().Unsubscribe(OnCreateExperimentFromExperiment);
            _eventAggregator.GetEvent<CreateExperimentFromRotorgeneFileSystemEvent>().Unsubscribe(OnCreateExperimentFromRotorgeneFilesystem);
            _eventAggregator.GetEvent<ExperimentCreationSuccessfulEvent>().Unsubscribe(OnExperimentCreationSuccessful);
            _eventAggregator.GetEvent<ExperimentCreationFailureEvent>().Unsubscribe(OnExperimentCreationFailure);

            base.OnRelease();
        }

        #endregion IViewModel members

        /// <summary>
        /// Gets the ConstantValues.MaximumTabHeaderWidth.
        /// </summary>
        /// <value>
        /// The ConstantValues.MaximumTabHeaderWidth.
        /// </value>
        public int MaxTabHeaderWidth
        {
            get { return ConstantValues.MaximumTabHeaderWidth; }
        }

        #region Event handling

        /// <summary>
        /// Called when [create empty experiment].
        /// </summary>
        /// <param name="args">Event argument.</param>
        private void OnCreateEmptyExperiment(EmptyEventArgument args)
        {
            if (_countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                _countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            var viewModel = Container.Resolve<IExperimentViewModel>();
            _pendingViewModels.Add(viewModel);
            viewModel.Initialize();
        }

        /// <summary>
        /// Called when [create experiment from filesystem].
        /// </summary>
        /// <param name="args">Event argument.</param>
        private void OnCreateExperimentFromFilesystem(CreateExperimentFromFileSystemArguments args)
        {
            // A path already open or pending only brings its tab to the front; the tab limit is
            // checked only when a new tab would be created.
            if (args.OpenExistingExperiment && IsExperimentAlreadyOpened(args.Path))
            {
                _eventAggregator.GetEvent<SwitchEnvironmentEvent>().Publish(
                    new SwitchEnvironmentArguments(EnvironmentKey.Experiments));

                SetActiveViewModel(MvvmRegionNames.ResultsWorkspace, GetTabViewModelByPath(args.Path));
            }
            else
            {
                if (_countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
                {
                    _countOpenExperimentsService.ShowTooManyTabsDialog();
                    return;
                }

                // Templates and copies made from an existing experiment do not lock their source
                // file; only an opened experiment file is locked.
                if (args.Path != null && (!args.Path.EndsWith(ConstantValues.TemplateFileExtension, StringComparison.OrdinalIgnoreCase)
                    && !args.CreateExperimentFromExperiment))
                {
                    var lockService = Container.Resolve<IFileLockService>();
                    // A file that does not exist yet is not locked; a file locked by someone else,
                    // or one whose lock fails, is refused.
                    if (File.Exists(args.Path) && (lockService.IsFileLocked(args.Path) || !lockService.LockFile(args.Path)))
                    {
                        var viewModel = Container.Resolve<IErrorDialogViewModel>();
                        viewModel.ShowError(new RalsatraMessage(Errors.MessageKeys.OpenFileLocked), Labels.Error);
                        return;
                    }
                }

                var experimentViewModel = Container.Resolve<IExperimentViewModel>();
                _pendingViewModels.Add(experimentViewModel);
                experimentViewModel.Initialize(args.Path, args.OpenExistingExperiment, args.SelectedRalsatraKits, args.CreateExperimentFromExperiment);
            }
        }

        /// <summary>
        /// Handler of the events that opens an experiment from an object model instance.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        private void OnCreateExperimentFromExperiment(CreateExperimentFromExperimentEventArguments arguments)
        {
            if (_countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                _countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            var viewModel = Container.Resolve<IExperimentViewModel>();
            _pendingViewModels.Add(viewModel);
            viewModel.Initialize(arguments.Experiment);

            // Audit messages from a plugin are written to the new experiment's own trail after
            // Initialize, when its controller exists.
            if (arguments.SentFromPlugin)
            {
                foreach (var message in arguments.ExperimentAuditTrailMessages)
                {
                    viewModel.ExperimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information);
                }
            }
        }

        /// <summary>
        /// Handles the CreateExperimentFromRotorgeneFilesystem event.
        /// </summary>
        /// <param name="args">The args.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Not feasible")]
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Not feasible")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "RC: see JIRA task DALSARIO-2961.")]
        private void OnCreateExperimentFromRotorgeneFilesystem(CreateExperimentFromRotorgeneFileSystemEventArguments args)
        {
            if (_countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                _countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            IExperimentViewModel viewModel = null;
            Experiment experiment = null;

            _busyDialogViewModel.Show(Labels.Loading);
            var currentUiCulture = CultureInfo.CurrentUICulture;

            // The view model is made and added to the pending list on the UI thread, which alone
            // reads and changes that list, as for the other ways of opening an experiment.
            viewModel = Container.Resolve<IExperimentViewModel>();
            _pendingViewModels.Add(viewModel);

            // Do it asynchronously, because of de-fruity GUI freeze :-(
            var task = Task.Factory.StartNew(
                () =>
                {
                    // The worker thread does not inherit the UI culture, so it is copied over to
                    // keep messages produced during import in the user's language.
                    Thread.CurrentThread.CurrentUICulture = currentUiCulture;

                    experiment = Container.Resolve<IRotorGeneImportService>().ImportRotorgeneFile(args.Path);

                    var validationService = Container.Resolve<IExperimentCompatibilityCheckService>();
                    var warnings = validationService.Validate(experiment);

                    // Any compatibility warning stops the import unless every warning is the
                    // auto-gain one and the user accepts it; the thrown exception sends control to
                    // the faulted continuation.
                    if (warnings.Count > 0)
                    {
                        var warningMessage = new StringBuilder();
                        foreach (var warning in warnings)
                        {
                            warningMessage.AppendLine(warning.Message);
                        }

                        // Without a running WPF application no dialog can be shown, so warnings
                        // are ignored and the import goes on to the success path.
                        if (Application.Current != null)
                        {
                            MessageBoxResult dlgResult = MessageBoxResult.None;

                            // Only when all warnings carry the InvalidAutoGainSettings key may the
                            // user choose to continue; any other warning mix is treated as a hard
                            // error.
                            if (warnings.All(x =>
                                {
                                    var ralsatraMessage = x.LazyResolvedMessage as RalsatraMessage;
                                    return ralsatraMessage != null && ralsatraMessage.MessageId == TechnicalMessageKeys.InvalidAutoGainSettings;
                                }))
                            {
                                // Dialogs must be created on the UI thread; Invoke blocks the
                                // worker until the user answers, so dlgResult is set before it is
                                // read.
                                Application.Current.Dispatcher.Invoke(
                                    () => { dlgResult = ShowWarning(warnings.First().LazyResolvedMessage as RalsatraMessage); });
                                if (dlgResult == MessageBoxResult.Cancel)
                                {
                                    // Cancel aborts the import; the exception text reaches the
                                    // audit log through the faulted continuation.
                                    throw new Exception(warningMessage.ToString());
                                }
                            }
                            else
                            {
                                Application.Current.Dispatcher.Invoke(
                                    () =>
                                    {
                                        dlgResult = ShowError(warnings.First().LazyResolvedMessage as RalsatraMessage);
                                    });

                                // The error dialog result does not matter here, the import always
                                // fails after a non-auto-gain warning.
                                throw new Exception(warningMessage.ToString());
                            }
                        }
                    }
                });

            // Error occurred
            task.ContinueWith(
                t =>
                {
                    // Runs only when the task faulted, either from the import service or from a
                    // rejected compatibility check.
                    _busyDialogViewModel.Close();
                    _pendingViewModels.Remove(viewModel);
                    viewModel = null;
                    // t.Exception is an AggregateException; the logger takes its inner exception
                    // to get the real cause.
                    LogEventImportProcessError(t.Exception);
                },
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted,
                TaskScheduler.FromCurrentSynchronizationContext());

            // Success
            task.ContinueWith(
                t =>
                {
                    _busyDialogViewModel.Close();
                    // On success viewModel is normally set and experiment non-null; if the import
                    // returned null the view model is dropped instead.
                    if (viewModel != null && experiment != null)
                    {
                        // The view model stays in the pending list until creation succeeds or
                        // fails, so the creation events can still find it by controller id.
                        viewModel.InitializeFromImport(args.Path, experiment);

                        // If experiment has been imported successfully, it is no longer pending.
                        _pendingViewModels.Remove(viewModel);
                    }
                    else
                    {
                        // Experiment has not been imported successfully, view model should be removed.
                        _pendingViewModels.Remove(viewModel);
                        viewModel = null;
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Called if the creation of the experiment/controller was successful.
        /// </summary>
        /// <param name="args">Event argument.</param>
        private void OnExperimentCreationSuccessful(ControllerIdArgument args)
        {
            // Move the experiment viewmodel from the pending space into the current space
            IExperimentViewModel viewModel = GetPendingTabViewModelByController(args.ControllerId);
            // Adds the tab before removing it from the pending list, so the path is always visible
            // to IsExperimentAlreadyOpened in between.
            FlexibleAddChildViewModel(viewModel);

            // Remove the viewmodel from the list of pending viewmodels
            _pendingViewModels.Remove(viewModel);

            // The experiment is successfully created, thus switch to experiments environment
            _eventAggregator.GetEvent<SwitchEnvironmentEvent>().Publish(new SwitchEnvironmentArguments(EnvironmentKey.Experiments));
        }

        /// <summary>
        /// Called if the creation of the experiment/controller failed.
        /// </summary>
        /// <param name="args">Event argument.</param>
        private void OnExperimentCreationFailure(HandleExceptionArgument args)
        {
            // If no pending view model matches the controller id, null is passed and the list is
            // left unchanged.
            _pendingViewModels.Remove(GetPendingTabViewModelByController(args.ControllerId));

            // Errors already handled elsewhere and user cancellations show no dialog.
            if (!args.Handled && !args.IsUserCanceledException)
            {
                var viewModel = Container.Resolve<IErrorDialogViewModel>();
                viewModel.ShowError(args.Message, Labels.Error);
            }
        }
        #endregion Event handling

        #region Helper methods

        /// <summary>
        /// Gets the pending tab view model by controller Identifier.
        /// </summary>
        /// <param name="controllerId">The controller id.</param>
        /// <returns>The corresponding view model</returns>
        private IExperimentViewModel GetPendingTabViewModelByController(int controllerId)
        {
            foreach (var pendingVM in _pendingViewModels)
            {
                if (pendingVM.ExperimentController.UniqueId == controllerId)
                {
                    return pendingVM;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns if an experiment with the given filepath is already opened. Searches both in opened tabs and pending tabs.
        /// </summary>
        /// <param name="path">The filepath of the experiments to be searched.</param>
        /// <returns>True if the experiment is opened, else false.</returns>
        private bool IsExperimentAlreadyOpened(string path)
        {
            // Paths are compared with ordinal equality, so the same file written with another case
            // or form counts as not open.
            if (GetTabViewModelByPath(path) != null)
            {
                return true;
            }

            // Search beyond pending view models.
            foreach (var viewModel in _pendingViewModels)
            {
                if (viewModel.ExperimentController.SavePath == path)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the viewmodel which represents the tab experiment tab and has the specified path.
        /// </summary>
        /// <param name="path">Path of the experiment.</param>
        /// <returns>The matching view model, or null if none is found.</returns>
        private IViewModel GetTabViewModelByPath(string path)
        {
            IEnumerable<IViewModel> experimentElementViewModels
                = GetAllRegisteredViewModels(MvvmRegionNames.ResultsWorkspace);

            foreach (var viewModel in experimentElementViewModels)
            {
                var experimentViewModel = viewModel as IExperimentViewModel;
                if (experimentViewModel != null && experimentViewModel.ExperimentController.SavePath == path)
                {
                    return viewModel;
                }
            }

            return null;
        }

        /// <summary>
        /// Registers the child view models to the environment region.
        /// </summary>
        protected override void RegisterChildViewModels()
        {
            AddEmptyRegion(MvvmRegionNames.ResultsWorkspace);
        }

        #endregion Helper methods

        #region Tab handling

        /// <summary>
        /// Gets the OpenExperimentCommand
        /// </summary>
        /// <value>
        /// The OpenExperimentCommand
        /// </value>
        public ICommand OpenExperimentCommand
        {
            // A new command object is created on each get.
            get { return new RalsatraCommand(this, OpenExperiment); }
        }

        /// <summary>
        /// Gets the NewExperimentCommand
        /// </summary>
        /// <value>
        /// The NewExperimentCommand
        /// </value>
        public ICommand NewExperimentCommand
        {
            get { return new RalsatraCommand(this, NewExperiment); }
        }

        /// <summary>
        /// Opens the experiment.
        /// </summary>
        /// <param name="arg">The arg.</param>
        private void OpenExperiment(EmptyCommandArgument arg)
        {
            if (_countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                _countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            IUserSettingsController applicationSettings = Container.Resolve<IUserSettingsController>();
            var openFileDialogViewModel = Container.Resolve<IOpenFileDialogViewModel>();
            openFileDialogViewModel.MultiSelect = true;

            if (openFileDialogViewModel.ShowDialog(
                    Labels.OpenFileDialogForExperiment,
                    applicationSettings.OpenExperimentPath,
                    OpenExperimentService.ExperimentFilter) == MessageBoxResult.OK)
            {
                // The open-slot count is read once; if fewer slots than files remain, the user may
                // accept opening only the first files.
                int numberOfOpenSlots = _countOpenExperimentsService.GetNumberOfEmptySlots();

                if (numberOfOpenSlots < openFileDialogViewModel.SelectedPaths.Count)
                {
                    var confirmationDialog = Container.Resolve<IConfirmationDialogViewModel>();
                    var message = new RalsatraMessage(Messages.MessageKeys.Experiments_CannotOpenAllFiles, numberOfOpenSlots);
                    var confirmationResult = confirmationDialog.ShowConfirmation(message, Labels.Confirmation_Title, ConfirmationDialogType.OkCancel);
                    if (confirmationResult == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }

                // Example: 5 files selected and 3 free slots opens the first 3 files and skips the
                // rest.
                for (var i = 0; i < Math.Min(openFileDialogViewModel.SelectedPaths.Count, numberOfOpenSlots); i++)
                {
                    string selectedPath = openFileDialogViewModel.SelectedPaths[i];
                    _eventAggregator.GetEvent<CreateExperimentFromFileSystemEvent>().Publish(
                        new CreateExperimentFromFileSystemArguments(selectedPath, true, false));
                }
            }
        }

        /// <summary>
        /// Creates a new experiment.
        /// </summary>
        /// <param name="arg">The arg.</param>
        private void NewExperiment(EmptyCommandArgument arg)
        {
            _eventAggregator.GetEvent<CreateEmptyExperimentEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Checks whether an experiment tab can be closed and calls the base implementation.
        /// </summary>
        /// <param name="viewModel">The view model of the tab.</param>
        /// <returns>True if the tab can be closed, else false.</returns>
        protected override bool CanCloseTab(IViewModel viewModel)
        {
            var experiment = viewModel as IExperimentViewModel;
            if (experiment != null && !experiment.CanCloseExperiment())
            {
                return false;
            }

            return base.CanCloseTab(viewModel);
        }

        /// <summary>
        /// Shows an error message.
        /// </summary>
        /// <param name="message">A message object that contained the localized error message to be displayed.</param>
        private MessageBoxResult ShowError(RalsatraMessage message)
        {
            var viewModel = _container.Resolve<IErrorDialogViewModel>();
            return viewModel.ShowError(message, ProcessLabels.ExperimentController_FailedCompatibilityCheck);
        }

        /// <summary>
        /// Shows an warning message.
        /// </summary>
        /// <param name="message">The warning message.</param>
        private MessageBoxResult ShowWarning(RalsatraMessage message)
        {
            var viewModel = _container.Resolve<IWarningDialogViewModel>();
            return viewModel.ShowWarning(message, ProcessLabels.ExperimentController_CompatibilityCheck);
        }

        /// <summary>
        /// Logs the import process error.
        /// </summary>
        /// <param name="exception">The exception.</param>
        private void LogEventImportProcessError(Exception exception)
        {
            // Only the first line of the root exception message is logged, so a multi-line
            // compatibility message becomes one audit entry.
            var systemAuditTrailService = _container.Resolve<ISystemAuditTrailService>();
            if (systemAuditTrailService != null)
            {
                // A task exception wraps the real one; when no inner exception exists the
                // exception itself is used.
                var rootException = exception.InnerException ?? exception;
                var message = rootException.Message.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)[0];
                var ralsatraMessage = new RalsatraMessage(Messages.MessageKeys.Experiment_Import_Error, message);

                systemAuditTrailService.LogMessage(SystemAuditTrailContext.Experiment, ralsatraMessage);
            }
        }

        #endregion
    }
}
