/*
 * Backs the application's menu bar: it builds the menu commands, enables or disables them from
 * session, experiment and run state, and turns menu choices into published events. State arrives
 * through event-aggregator subscriptions made in OnPrepare and removed in OnRelease. Each handler
 * updates a flag and then calls ReevaluateCommandsCanExecute, so bound menu items query their
 * can-execute delegates again. The file-based commands first check the open-experiment limit
 * through ICountOpenExperimentsService, then show an open-file dialog and publish the chosen path
 * or paths as events for other code to handle.
 */
using System.ComponentModel;
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

using Dalsario.ExternalInterfaces.Services;
using Dalsario.Infrastructure.Events.ExperimentHandling;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Labels = Dalsario.Resources.Labels;
using ExternalLabels = Dalsario.ExternalInterfaces.Resources.Labels;
using InfrastructureLabels = Dalsario.Infrastructure.Resources.Labels;
using Ralsatra.ApplicationFramework.Foundation.Events;

using Dalsario.Dialogs.AboutDialog;
using MessageKeys = Dalsario.Process.Resources.Messages.MessageKeys;
using Dalsario.ExternalInterfaces;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.Dialogs
{
    public partial class MenuBarViewModel : ViewModelBase, IMenuBarViewModel
    {
        #region fields

        /// <summary>
        /// Backing field for ExperimentIsOpened; it holds whichever of the opened or closed events
        /// arrived last, not a count of open experiments.
        /// </summary>
        private bool _isExperimentOpened;

        /// <summary>
        /// Stays null until the XmlSerializationService getter first reads it, which resolves it
        /// from the container and keeps it.
        /// </summary>
        private IXmlSerializationService _xmlSerializationService;

        /// <summary>
        /// Resolved once in the constructor; it supplies the open-tab limit check, the
        /// too-many-tabs dialog and the empty-slot count used by the open commands.
        /// </summary>
        private readonly ICountOpenExperimentsService _openExperimentsService;

        private readonly ISessionController _sessionController;

        /// <summary>
        /// Backing field for IsRunInProgress; the run started and finished handlers set it, and
        /// OnCanSaveAsExperiment reads it.
        /// </summary>
        private bool _isRunInProgress;

        #endregion

        #region ctor

        /// <summary>
        /// The container goes to the base class, which later code reaches through Container. The
        /// session controller is kept for the can-execute delegates and IsSeparatorVisible, and the
        /// commands are built last.
        /// </summary>
        public MenuBarViewModel(IUnityContainer container, ISessionController sessionController)
            : base(container)
        {
            DisplayName = Labels.Main_Title;

            _sessionController = sessionController;

            _openExperimentsService = container.Resolve<ICountOpenExperimentsService>();

            CreateLocalCommands();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns without subscribing when _stateManager.IsAtMinimum is set. Otherwise it
        /// subscribes five handlers, and each one must be unsubscribed in OnRelease with the same
        /// method group.
        /// </summary>
        protected override void OnPrepare()
        {
            if (_stateManager.IsAtMinimum)
            {
                return;
            }
            base.OnPrepare();

            Container.Resolve<IEventAggregator>().GetEvent<SessionStateChangedEvent>().Subscribe(OnSessionStateChanged);

            Container.Resolve<IEventAggregator>().GetEvent<ExperimentOpenedEvent>().Subscribe(OnExperimentsOpened);
            Container.Resolve<IEventAggregator>().GetEvent<ExperimentClosedEvent>().Subscribe(OnExperimentsClosed);

            Container.Resolve<IEventAggregator>().GetEvent<CurrentExperimentRunStartedEvent>().Subscribe(OnCurrentExperimentRunStarted);
            Container.Resolve<IEventAggregator>().GetEvent<CurrentExperimentRunFinishedEvent>().Subscribe(OnCurrentExperimentRunFinished);
        }

        /// <summary>
        /// Clears the opened flag and refreshes command availability after an experiment is closed.
        /// </summary>
        private void OnExperimentsClosed(EmptyEventArgument obj)
        {
            ExperimentIsOpened = false;
            ReevaluateCommandsCanExecute();
        }

        private void OnExperimentsOpened(EmptyEventArgument obj)
        {
            ExperimentIsOpened = true;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Marks a run as started, then re-raises CanExecuteChanged so SaveAs turns off.
        /// </summary>
        private void OnCurrentExperimentRunStarted(EmptyEventArgument obj)
        {
            IsRunInProgress = true;
            ReevaluateCommandsCanExecute();
        }

        private void OnCurrentExperimentRunFinished(EmptyEventArgument obj)
        {
            IsRunInProgress = false;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Raises the IsSessionActive notification on every activation, not only when
        /// SessionStateChangedEvent fires.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            OnPropertyChanged("IsSessionActive");
        }

        /// <summary>
        /// Uses the same IsAtMinimum guard as OnPrepare, so it unsubscribes only when OnPrepare
        /// would have subscribed. The base release runs after the handlers are removed.
        /// </summary>
        protected override void OnRelease()
        {
            if (_stateManager.IsAtMinimum)
            {
                return;
            }

            Container.Resolve<IEventAggregator>().GetEvent<SessionStateChangedEvent>().Unsubscribe(OnSessionStateChanged);

            Container.Resolve<IEventAggregator>().GetEvent<ExperimentOpenedEvent>().Unsubscribe(OnExperimentsOpened);
            Container.Resolve<IEventAggregator>().GetEvent<ExperimentClosedEvent>().Unsubscribe(OnExperimentsClosed);

            Container.Resolve<IEventAggregator>().GetEvent<CurrentExperimentRunStartedEvent>().Unsubscribe(OnCurrentExperimentRunStarted);
            Container.Resolve<IEventAggregator>().GetEvent<CurrentExperimentRunFinishedEvent>().Unsubscribe(OnCurrentExperimentRunFinished);

            base.OnRelease();
        }

        #endregion

        #region ViewModel

        /// <summary>
        /// Is any experiment page open.
        /// </summary>
        public bool ExperimentIsOpened
        {
            get
            {
                return _isExperimentOpened;
            }

            // Raises the notification only when the value actually changes, so repeated opened
            // events notify once.
            private set
            {
                if (_isExperimentOpened != value)
                {
                    _isExperimentOpened = value;
                    OnPropertyChanged("ExperimentIsOpened");
                }
            }
        }

        /// <summary>
        /// Resolved from the container on every read; nothing is cached here.
        /// </summary>
        public IApplicationCommands Commands
        {
            get
            {
                return Container.Resolve<IApplicationCommands>();
            }
        }

        /// <summary>
        /// Computed on each read as the inverse of the session controller's current state.
        /// </summary>
        public bool IsSeparatorVisible
        {
            get
            {
                return !_sessionController.IsSessionActive;
            }
        }

        /// <summary>
        /// Lazy resolve: the first read fills the field, and later reads return the same instance.
        /// </summary>
        public IXmlSerializationService XmlSerializationService
        {
            get
            {
                if (_xmlSerializationService == null)
                {
                    _xmlSerializationService = Container.Resolve<IXmlSerializationService>();
                }
                return _xmlSerializationService;
            }
        }

        /// <summary>
        /// The setter raises no property-change notification. The run handlers call
        /// ReevaluateCommandsCanExecute right after setting it, and that call is what updates
        /// SaveAs.
        /// </summary>
        public bool IsRunInProgress
        {
            get { return _isRunInProgress; }
            set { _isRunInProgress = value; }
        }

        /// <summary>
        /// Notifies IsSessionActive bindings and refreshes the four commands whose can-execute
        /// depends on the session.
        /// </summary>
        private void OnSessionStateChanged(SessionStateChangedEventArgument obj)
        {
            OnPropertyChanged("IsSessionActive");

            ReevaluateCommandsCanExecute();
        }

        #endregion

        #region Menu commands

        /// <summary>
        /// Stops with the too-many-tabs dialog when the limit is reached. Otherwise it shows a
        /// single-file dialog and publishes the chosen path only when the dialog returns OK.
        /// </summary>
        private void OnLoadRotorGeneFileCommand(EmptyCommandArgument obj)
        {
            if (_openExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                _openExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            var userSettingsController = Container.Resolve<IUserSettingsController>();
            var openFileDialogViewModel = Container.Resolve<IOpenFileDialogViewModel>();
            // The dialog starts in the user's ImportRexRetFilePath setting and filters to .rex and
            // .ret files. Any result other than OK ends the command.
            if (openFileDialogViewModel.ShowDialog(ExternalLabels.OpenRotorgeneFileDialog, userSettingsController.ImportRexRetFilePath,
                "rotorgene files (*.rex;*.ret)|*.rex;*.ret") != MessageBoxResult.OK)
            {
                return;
            }

            Container.Resolve<IEventAggregator>()
                .GetEvent<CreateExperimentFromRotorgeneFileSystemEvent>()
                .Publish(new CreateExperimentFromRotorgeneFileSystemEventArguments(openFileDialogViewModel.SelectedPath));
        }

        /// <summary>
        /// The whole body runs only when _stateManager.IsAtMaximum is set; otherwise the command
        /// does nothing.
        /// </summary>
        private void OnOpenExperimentCommand(EmptyCommandArgument empty)
        {
            if (_stateManager.IsAtMaximum)
            {
                if (_openExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
                {
                    _openExperimentsService.ShowTooManyTabsDialog();
                    return;
                }

                var userSettingsController = Container.Resolve<IUserSettingsController>();
                var openFileDialogViewModel = Container.Resolve<IOpenFileDialogViewModel>();
                // Multi-select is turned on, so SelectedPaths can hold several files, and each one
                // needs its own free tab slot.
                openFileDialogViewModel.MultiSelect = true;
                if (openFileDialogViewModel.ShowDialog(new RalsatraMessage(Labels.MessageKeys.Menu_File_OpenExperiment).ToStringUI(), userSettingsController.OpenExperimentPath,
                    "template (*.ret;*.rex)|*.ret;*.rex") != MessageBoxResult.OK)
                {
                    return;
                }

                var emptySlots = _openExperimentsService.GetNumberOfEmptySlots();
                // When more files are chosen than there are free slots, the user confirms before a
                // partial open. For example, 5 files with 3 empty slots show the message with 3,
                // and Cancel aborts the whole open.
                if (emptySlots < openFileDialogViewModel.SelectedPaths.Count)
                {
                    var cd = Container.Resolve<IConfirmationDialogViewModel>();

                    RalsatraMessage message = new RalsatraMessage(MessageKeys.Experiments_CannotOpenAllFiles, emptySlots);

                    var result = cd.ShowConfirmation(message, InfrastructureLabels.Confirmation_Title,
                                                     ConfirmationDialogType.OkCancel);
                    if (result == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }

                // Opens at most as many files as there are free slots, in selection order. With 5
                // chosen and 3 free, paths 0 to 2 are published and the rest are dropped. With 0
                // free and OK confirmed, nothing is published.
                for (int i = 0; i < System.Math.Min(openFileDialogViewModel.SelectedPaths.Count, emptySlots); i++)
                {
                    var path = openFileDialogViewModel.SelectedPaths[i];

                    // One event per file. The two flags are passed as true, false here, the
                    // reverse of the template path.
                    Container.Resolve<IEventAggregator>()
                        .GetEvent<CreateExperimentFromFileSystemEvent>()
                        .Publish(new CreateExperimentFromFileSystemArguments(path, true, false));
                }
            }            
        }

        /// <summary>
        /// After the limit check it only publishes an empty-experiment event; creating the
        /// experiment is left to the event's subscribers.
        /// </summary>
        private void OnCreateExperimentCommand(EmptyCommandArgument empty)
        {
            if (_openExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                _openExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            Container.Resolve<IEventAggregator>().GetEvent<CreateEmptyExperimentEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Same limit check as the other creation commands, then a single-file template picker that
        /// starts in the CreateExperimentFromTemplatePath setting.
        /// </summary>
        private void OnCreateExperimentFromTemplateCommand(EmptyCommandArgument empty)
        {
            if (_openExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                _openExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            var userSettingsController = Container.Resolve<IUserSettingsController>();
            var openFileDialogViewModel = Container.Resolve<IOpenFileDialogViewModel>();
            // show explorer to user for choosing a template
            if (openFileDialogViewModel.ShowDialog(Labels.Create_Experiment_FromTemplate, userSettingsController.CreateExperimentFromTemplatePath,
                "template (*.ret;*.rex)|*.ret;*.rex") != MessageBoxResult.OK)
            {
                return;
            }

            // Resolves the concrete EventAggregator type instead of IEventAggregator, and
            // publishes the path with the flags false, true.
            Container.Resolve<EventAggregator>()
                .GetEvent<CreateExperimentFromFileSystemEvent>()
                .Publish(new CreateExperimentFromFileSystemArguments(openFileDialogViewModel.SelectedPath, false, true));
        }

        /// <summary>
        /// The three save commands only publish their event for the current experiment; this class
        /// makes no checks of its own before publishing.
        /// </summary>
        private void OnSaveCommand(EmptyCommandArgument empty)
        {
            Container.Resolve<IEventAggregator>().GetEvent<SaveCurrentExperimentEvent>().Publish(EmptyEventArgument.Empty);
        }

        private void OnSaveAsCommand(EmptyCommandArgument empty)
        {
            Container.Resolve<IEventAggregator>().GetEvent<SaveAsCurrentExperimentEvent>().Publish(EmptyEventArgument.Empty);
        }

        private void OnSaveAsTemplateCommand(EmptyCommandArgument empty)
        {
            Container.Resolve<IEventAggregator>().GetEvent<SaveAsTemplateCurrentExperimentEvent>().Publish(EmptyEventArgument.Empty);
        }

        #endregion

        #region Commands

        public RalsatraCommand LoadRotorGeneFileCommand { get; private set; }

        public RalsatraCommand ShowAboutDialog { get; private set; }

        public RalsatraCommand OpenExperimentCommand { get; private set; }

        public RalsatraCommand CreateExperimentCommand { get; private set; }

        public RalsatraCommand CreateExperimentFromTemplateCommand { get; private set; }

        public RalsatraCommand SaveCommand { get; private set; }

        public RalsatraCommand SaveAsCommand { get; private set; }

        public RalsatraCommand SaveAsTemplateCommand { get; private set; }        

        #endregion

        #region Commands Events

        private void OnShowAboutDialogCommandExecute(EmptyCommandArgument empty)
        {
            Container.Resolve<IAboutDialogViewModel>().Show();
        }

        /// <summary>
        /// Static and always true, so the About item is enabled in every state.
        /// </summary>
        private static bool OnShowAboutDialogCommandCanExecute(EmptyCommandArgument empty)
        {
            return true;
        }

        /// <summary>
        /// The open, create, create-from-template and RotorGene commands are each enabled only
        /// while a session is active.
        /// </summary>
        private bool OnOpenExperimentCommandCanExecute(EmptyCommandArgument empty)
        {
            return _sessionController.IsSessionActive;
        }

        private bool OnCreateExperimentCommandCanExecute(EmptyCommandArgument empty)
        {
            return _sessionController.IsSessionActive;
        }

        private bool OnCreateExperimentFromTemplateCommandCanExecute(EmptyCommandArgument empty)
        {
            return _sessionController.IsSessionActive;
        }

        private bool OnLoadRotorGeneFileCommandCanExecute(EmptyCommandArgument emptyCommandArgument)
        {
            return _sessionController.IsSessionActive;
        }

        #endregion
        
        /// <summary>
        /// Skipped entirely when IsAtMinimum is set, which leaves every command property null.
        /// SaveCommand and SaveAsTemplateCommand are built without a can-execute delegate.
        /// </summary>
        private void CreateLocalCommands()
        {
            if (_stateManager.IsAtMinimum)
            {
                return;
            }

            ShowAboutDialog = new RalsatraCommand(this, OnShowAboutDialogCommandExecute, OnShowAboutDialogCommandCanExecute);
            LoadRotorGeneFileCommand = new RalsatraCommand(this, OnLoadRotorGeneFileCommand, OnLoadRotorGeneFileCommandCanExecute);
            OpenExperimentCommand = new RalsatraCommand(this, OnOpenExperimentCommand, OnOpenExperimentCommandCanExecute);
            CreateExperimentCommand = new RalsatraCommand(this, OnCreateExperimentCommand, OnCreateExperimentCommandCanExecute);
            CreateExperimentFromTemplateCommand = new RalsatraCommand(this, OnCreateExperimentFromTemplateCommand, OnCreateExperimentFromTemplateCommandCanExecute);
            SaveCommand = new RalsatraCommand(this, OnSaveCommand);
            SaveAsCommand = new RalsatraCommand(this, OnSaveAsCommand, OnCanSaveAsExperiment);
            SaveAsTemplateCommand = new RalsatraCommand(this, OnSaveAsTemplateCommand);
        }

        /// <summary>
        /// Raises CanExecuteChanged for the six commands that have a can-execute delegate;
        /// SaveCommand and SaveAsTemplateCommand are not included.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            ShowAboutDialog.RaiseCanExecuteChanged();
            OpenExperimentCommand.RaiseCanExecuteChanged();
            CreateExperimentCommand.RaiseCanExecuteChanged();
            CreateExperimentFromTemplateCommand.RaiseCanExecuteChanged();
            LoadRotorGeneFileCommand.RaiseCanExecuteChanged();
            SaveAsCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Disables SaveAs while a run is in progress; the value tracks the run started and
        /// finished events.
        /// </summary>
        private bool OnCanSaveAsExperiment(EmptyCommandArgument arg)
        {
            return !IsRunInProgress;
        }
    }
}
