namespace Dalsario.Process.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Input;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Process.Annotations;
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    using Ralsatra.ApplicationFramework.Presentation.Events;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Process.Dialogs.Run;
    using Process.Dialogs.Steps;
    using Process.Events;
    using Dalsario.Infrastructure.Events;
    using Dalsario.Infrastructure.Events.ExperimentHandling;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Events.Run;
    using Dalsario.Infrastructure.Events.Environments;
    using Dalsario.Infrastructure.Extensions;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Plugin;
    using Dalsario.PluginInterface.Core.Interfaces;
    using Dalsario.Report.Dialogs;
    using Dalsario.Infrastructure.DataTypes;

    /// <summary>
    ///     Defines a view model for experiment.
    /// </summary>
    [UsedImplicitly]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed")]
    [SuppressMessage(
        "Microsoft.Maintainability", 
        "CA1502:AvoidExcessiveComplexity", 
        Justification = "RC: see JIRA task DALSARIO-2961.")]
    public class ExperimentViewModel :
        FlexibleWizardViewModelBase, IExperimentViewModel
    {
        #region Fields

        /// <summary>
        ///     The unity container.
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        ///     Gets or sets a confirmation dialog.
        /// </summary>
        /// <value>A confirmation dialog view model.</value>
        private readonly IConfirmationDialogViewModel confirmationDialog;

        /// <summary>
        ///     Gets or sets the analysis naming dictionary.
        /// </summary>
        /// <value>The analysis naming dictionary.</value>
        private readonly Dictionary<PluginKey, int> analysisNamingDictionary;

        /// <summary>
        ///     Gets or sets a value indicating whether the save split button drop down content is open.
        /// </summary>
        /// <value><c>true</c> if the save split button drop down content is open; otherwise, <c>false</c>.</value>
        private bool saveSplitButtonDropDownContentIsOpen;

        /// <summary>
        ///     Gets or sets the experiment controller.
        /// </summary>
        /// <value>The experiment controller.</value>
        private IExperimentController experimentController;

        /// <summary>
        ///     Gets or sets a value indicating whether a run is in progress
        ///     and the controls are locked then.
        /// </summary>
        /// <value><c>true</c> if [run in progress]; otherwise, <c>false</c>.</value>
        private bool runInProgress;

        /// <summary>
        ///     Gets or sets a view model for plugin management.
        /// </summary>
        /// <value>A plugin controller.</value>
        private IPluginController pluginController;

        /// <summary>
        ///     Gets or sets a run view model.
        /// </summary>
        /// <value>A run view model.</value>
        private IRunViewModel runViewModel;

        /// <summary>
        ///     Gets or sets the run profile view model.
        /// </summary>
        /// <value>The run profile view model.</value>
        private IRunProfileViewModel runProfileViewModel;

        /// <summary>
        ///     Gets or sets a sample layout view model.
        /// </summary>
        /// <value>A sample layout view model.</value>
        private ISampleLayoutViewModel sampleLayoutViewModel;

        /// <summary>
        ///     Gets or sets the analysis container view model.
        /// </summary>
        /// <value>The analysis container view model.</value>
        private IAnalysisContainerViewModel analysisContainerViewModel;

        /// <summary>
        ///     Gets or sets the event aggregator.
        /// </summary>
        /// <value>An event aggregator.</value>
        private IEventAggregator eventAggregator;

        /// <summary>
        ///     Gets the save as experiment command
        /// </summary>
        private RalsatraCommand saveAsExperimentCommand;

        /// <summary>
        ///     Gets the start experiment command
        /// </summary>
        private RalsatraCommand startExperimentCommand;

        /// <summary>
        ///     Gets the stop experiment command
        /// </summary>
        private RalsatraCommand stopExperimentCommand;

        /// <summary>
        ///     Gets the add analysis command
        /// </summary>
        private RalsatraParameterCommand<PluginKey> addAnalysisCommand;

        /// <summary>
        ///     Gets the remove analysis command
        /// </summary>
        private RalsatraParameterCommand<IAnalysisViewModel> removeAnalysisCommand;

        #endregion // Fields

        #region Constructor/Destructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="ExperimentViewModel" /> class.
        /// </summary>
        /// <param name="container">Unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="confirmationDialog">The confirmation dialog.</param>
        public ExperimentViewModel(
                        IUnityContainer container, 
                        IEventAggregator eventAggregator, 
                        IConfirmationDialogViewModel confirmationDialog)
            : base(container)
        {
            // Commands are created first so they are never null when CanExecuteChanged is raised.
            // The start command's can-execute check reads page view models that exist only after
            // OnRegisterFixedPageViewModels.
            this.CreateLocalCommands();

            this.container = container;
            this.confirmationDialog = confirmationDialog;
            this.DisplayName = Resources.Labels.Experiment_Title;
            this.EventAggregator = eventAggregator;
            this.analysisNamingDictionary = new Dictionary<PluginKey, int>();

            // This subscription lives as long as the instance, not the activation. OnRelease
            // removes it.
            this.EventAggregator.GetEvent<PersistenceCheckEvent>().Subscribe(this.OnPersistenceCheck);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the plugin controller.
        /// </summary>
        /// <value>
        /// The plugin controller.
        /// </value>
        public IPluginController PluginController
        {
            get
            {
                return this.pluginController;
            }

            set
            {
                if (this.pluginController != value)
                {
                    this.pluginController = value;
                    this.OnPropertyChanged("PluginController");
                }
            }
        }

        /// <summary>
        /// Gets the step headline.
        /// </summary>
        /// <value>
        /// The step headline.
        /// </value>
        public string StepHeadline
        {
            get
            {
                return this.CurrentPage.DisplayName;
            }
        }

        /// <summary>
        /// Gets the experiment controller.
        /// </summary>
        /// <value>The experiment controller.</value>
        public IExperimentController ExperimentController
        {
            get
            {
                return this.experimentController;
            }

            private set
            {
                if (this.experimentController != value)
                {
                    // Replacing the controller detaches this view model from the old controller's
                    // run events and disposes it. Only one controller at a time drives
                    // RunInProgress.
                    if (this.experimentController != null)
                    {
                        this.EventAggregator.GetEvent<RunStartedEvent>().Unsubscribe(this.OnRunStarted);
                        this.EventAggregator.GetEvent<RunFinishedEvent>().Unsubscribe(this.OnRunFinished);
                        this.experimentController.Dispose();
                    }

                    this.experimentController = value;

                    if (this.experimentController != null)
                    {
                        this.EventAggregator.GetEvent<RunStartedEvent>()
                            .Subscribe(this.OnRunStarted);
                        this.EventAggregator.GetEvent<RunFinishedEvent>()
                            .Subscribe(this.OnRunFinished);
                    }
                }
            }
        }

        /// <summary>
        ///     Gets the experiment.
        /// </summary>
        /// <value>The experiment.</value>
        public Experiment Experiment
        {
            get
            {
                // Valid only while a controller is set, so one of the Initialize overloads must
                // run first.
                return this.ExperimentController.Experiment;
            }
        }

        /// <summary>
        ///     Gets the run view model.
        /// </summary>
        /// <value>A run view model.</value>
        public IRunViewModel RunViewModel
        {
            get
            {
                return this.runViewModel;
            }
        }

        /// <summary>
        ///     Gets the analysis container view model.
        /// </summary>
        /// <value>The analysis container view model.</value>
        public IAnalysisContainerViewModel AnalysisContainerViewModel
        {
            get
            {
                return this.analysisContainerViewModel;
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the save split button drop down content is open.
        /// </summary>
        /// <value>
        /// <c>true</c> if the save split button drop down content is open; otherwise, <c>false</c>.
        /// </value>
        public bool SaveSplitButtonDropDownContentIsOpen
        {
            get
            {
                return this.saveSplitButtonDropDownContentIsOpen;
            }

            set
            {
                if (this.saveSplitButtonDropDownContentIsOpen != value)
                {
                    this.saveSplitButtonDropDownContentIsOpen = value;
                    this.OnPropertyChanged("SaveSplitButtonDropDownContentIsOpen");
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating whether [experiment was never saved or experiment has changes].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [experiment was never saved or experiment has changes]; otherwise, <c>false</c>.
        /// </value>
        private bool ExperimentWasNeverSavedOrExperimentHasChanges
        {
            get
            {
                // True only while the experiment has not run: its status is none of RunStopped,
                // RunFinished or RunFailed. The start command depends on this through
                // OnCanStartExperimentExecute.
                return this.Experiment.ExperimentStatus != ExperimentStatus.RunStopped
                       && this.Experiment.ExperimentStatus != ExperimentStatus.RunFinished
                       && this.Experiment.ExperimentStatus != ExperimentStatus.RunFailed;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether [run is in progress].
        /// </summary>
        /// <value><c>true</c> if [run in progress]; otherwise, <c>false</c>.</value>
        public bool RunInProgress
        {
            get
            {
                return this.runInProgress;
            }

            private set
            {
                // The current-experiment run events are published only on an actual change of
                // state, not on every assignment.
                if (this.runInProgress != value)
                {
                    this.runInProgress = value;
                    this.OnPropertyChanged("RunInProgress");

                    if (this.runInProgress)
                    {
                        this.EventAggregator.GetEvent<CurrentExperimentRunStartedEvent>()
                            .Publish(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument.Empty);
                    }
                    else
                    {
                        this.EventAggregator.GetEvent<CurrentExperimentRunFinishedEvent>()
                            .Publish(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument.Empty);
                    }
                }
            }
        }

        /// <summary>
        ///     Gets or sets the event aggregator.
        /// </summary>
        /// <value>An event aggregator.</value>
        private IEventAggregator EventAggregator
        {
            get
            {
                return this.eventAggregator;
            }

            set
            {
                this.eventAggregator = value;
            }
        }

        #endregion // Public Properties

        #region Overridden Methods / Properties

        /// <summary>
        ///     called when [view loaded].
        /// </summary>
        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();

            // This runs only while the container is still empty, so loading the view again does
            // not add the analyses a second time.
            if (!this.AnalysisContainerViewModel.HasAnalyses)
            {
                var analysesWithInvalidPlugins = new List<string>();

                int i = 0;
                // The index advances only when the analysis is kept. A removal shifts the next
                // item down to index i, so incrementing after a removal would skip that item.
                while (i < this.experimentController.Experiment.Analyses.Count)
                {
                    Dalsario.ObjectModel.Analysis.Analysis analysis = this.experimentController.Experiment.Analyses[i];
                    try
                    {
                        var analysisViewModel = this.PluginController.Resolve<IAnalysisViewModel>(analysis.PluginKey);
                        analysisViewModel.ExperimentController = this.ExperimentController;
                        analysisViewModel.AnalysisController = this.ExperimentController.AnalysisAndControllers[analysis];
                        analysisViewModel.DisplayName = analysisViewModel.AnalysisController.Analysis.Name;

                        this.AnalysisContainerViewModel.AddAnalysisWithoutSelection(analysisViewModel);
                        analysisViewModel.PropertyChanged += this.AnalysisViewModelOnPropertyChanged;
                    }
                    catch (RalsatraException)
                    {
                        // An analysis whose plugin cannot be resolved is dropped from the
                        // experiment and from the report selection, so the report never refers to
                        // an analysis that has no view model.
                        this.experimentController.Experiment.Analyses.Remove(analysis);
                        this.experimentController.Experiment.ReportSettings.SelectedAnalyses.Remove(analysis);

                        // Each plugin name is listed once, however many of its analyses were
                        // dropped.
                        if (!analysesWithInvalidPlugins.Contains(analysis.PluginKey.DisplayedName))
                        {
                            analysesWithInvalidPlugins.Add(analysis.PluginKey.DisplayedName);
                        }

                        continue;
                    }

                    i++;
                }

                if (analysesWithInvalidPlugins.Any())
                {
                    var message = new RalsatraMessage(
                        Dalsario.Process.Resources.Errors.MessageKeys.ExperimentViewModel_NoCompatiblePluginsFoundForAnalysis, 
                        string.Join(", ", analysesWithInvalidPlugins));

                    // The warning is queued on the dispatcher so it appears after loading
                    // finishes. Without a WPF application object there is no dispatcher, and no
                    // warning is shown.
                    if (Application.Current != null)
                    {
                        Application.Current.Dispatcher.BeginInvoke(
                            new Action(() => this.ShowWarning(message)));
                    }
                }
            }
        }

        /// <summary>
        ///     Called when the wizard is finished.
        /// </summary>
        protected override void OnFinishWizard()
        {
        }

        #endregion // Overridden Methods / Properties

        #region Methods

        /// <summary>
        ///     Initializes a new experiment
        /// </summary>
        public void Initialize()
        {
            this.ExperimentController = this.container.Resolve<IExperimentController>();
            this.ExperimentController.CreateEmptyExperiment();
        }

        /// <summary>
        ///     Initializes the specified experiment path.
        /// </summary>
        /// <param name="path">The experiment path.</param>
        /// <param name="openExistingExperiment">if set to <c>true</c> I && II, if set to <c>false</c> only II.</param>
        /// <param name="selectedKits">The selected kits.</param>
        /// <param name="createExperimentFromExperiment">if set to <c>true</c> [create experiment from experiment].</param>
        public void Initialize(
                        string path, 
                        bool openExistingExperiment, 
                        ObservableCollection<Dalsario.ObjectModel.Kits.RalsatraKitLot> selectedKits, 
                        bool createExperimentFromExperiment)
        {
            this.ExperimentController = this.container.Resolve<IExperimentController>();
            this.ExperimentController.CreateExperimentFromFileSystem(path, openExistingExperiment, selectedKits, createExperimentFromExperiment);
        }

        /// <summary>
        ///     Initializes the specified experiment.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        public void Initialize(Experiment experiment)
        {
            this.ExperimentController = this.container.Resolve<IExperimentController>();
            this.ExperimentController.CreateExperimentFromExperiment(experiment);
        }

        /// <summary>
        /// Initializes the experiment from an imported experiment.
        /// </summary>
        /// <param name="path">The path of the imported file.</param>
        /// <param name="experiment">The imported experiment.</param>
        public void InitializeFromImport(string path, Experiment experiment)
        {
            this.ExperimentController = this.container.Resolve<IExperimentController>();
            // The name prefix ends and the extension starts at the last dot. For "D:\exp\a.b.c"
            // the prefix is "D:\exp\a.b" followed by CommonChars.Dot, and the extension is ".c". A
            // path with no dot makes Substring throw ArgumentOutOfRangeException.
            this.ExperimentController.CreateExperimentFromImport(experiment, path.Substring(0, path.LastIndexOf('.')) + CommonChars.Dot, path.Substring(path.LastIndexOf('.')));
        }

        /// <summary>
        /// Shows the saving error.
        /// </summary>
        /// <param name="args">The <see cref="ControllerIdArgument" /> instance containing the event data.</param>
        public void ShowSavingError(ControllerIdArgument args)
        {
            if (args.Message != null)
            {
                var errorDialogViewModel = this.container.Resolve<IErrorDialogViewModel>();
                errorDialogViewModel.ShowError(args.Message, Dalsario.Infrastructure.Resources.Labels.Error);
            }
        }

        /// <summary>
        /// Show the warning message by calling the warning dialog.
        /// </summary>
        /// <param name="message">Message to be shown in dialog</param>
        /// <returns> Message box result.</returns>
        private MessageBoxResult ShowWarning(RalsatraMessageBase message)
        {
            var warningDialogViewModel = this.container.Resolve<IWarningDialogViewModel>();

            return warningDialogViewModel.ShowWarning(message, Resources.Labels.ExperimentController_ProblemsLoadingExperiment);
        }

        /// <summary>
        ///     Called when validation state of cached pages changed.
        /// </summary>
        protected override void OnPagesValidationStateChanged()
        {
            // Start availability depends on the validity of the run profile and sample layout
            // pages.
            this.StartExperimentCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Saves the experiment.
        /// </summary>
        private void SaveExperiment(object instance)
        {
            this.SaveSplitButtonDropDownContentIsOpen = false;
            string path = this.experimentController.SavePath;

            // The dialog appears only for an experiment never saved or with no save path.
            // Otherwise the save goes straight to the known path without asking.
            if (this.experimentController.WasNeverSaved
                || string.IsNullOrEmpty(path))
            {
                var userSettingsController = this.container.Resolve<IUserSettingsController>();
                var saveFileDialog = this.container.Resolve<ISaveFileDialogViewModel>();
                // A never-saved experiment gets a fresh time stamp in its proposed name. One with
                // a missing path keeps its current name.
                string fileName = this.experimentController.WasNeverSaved
                    ? this.GetExperimentFileNameToSave(this.experimentController.Experiment.ExperimentFileName)
                    : this.experimentController.Experiment.ExperimentFileName;

                if (saveFileDialog.ShowDialog(
                                    Dalsario.Infrastructure.Resources.Labels.SaveFileDialogForExperiment,
                                    userSettingsController.SaveExperimentPath, 
                                    CommonFileExtension.Ends, 
                                    fileName)
                    == MessageBoxResult.OK)
                {
                    path = saveFileDialog.SelectedPath;

                    var fileLockService = this.container.Resolve<IFileLockService>();
                    // The save fails if the file is already locked or if this instance cannot lock
                    // it. On success the lock is kept until Save As moves to another file or
                    // OnRelease runs.
                    if (fileLockService.IsFileLocked(path) || !fileLockService.LockFile(path))
                    {
                        var errorDialogViewModel = this.container.Resolve<IErrorDialogViewModel>();
                        var message = new RalsatraMessage(Resources.Errors.MessageKeys.OpenFileLocked);
                        errorDialogViewModel.ShowError(message, Dalsario.Infrastructure.Resources.Labels.Error);
                        // Every path that returns without calling SaveExperimentToFileSystem
                        // signals SaveAutoResetEvent. A waiter is then released even when the user
                        // cancels or the file is locked.
                        this.experimentController.SaveAutoResetEvent.Set();
                        return;
                    }

                    // The import flag is cleared once the lock is held, before the save itself
                    // runs.
                    this.experimentController.ExperimentWasImportedAndNeverSaved = false;
                }
                else
                {
                    this.experimentController.SaveAutoResetEvent.Set();
                    return;
                }
            }

            this.experimentController.SaveExperimentToFileSystem(path);
            // The audit trail is flushed only after the file has been written.
            this.experimentController.ExperimentAuditTrailService.Flush();
        }

        /// <summary>
        /// Saves the experiment under a specific new name.
        /// </summary>
        private void OnSaveAsExperiment(object instance)
        {
            if (this.experimentController.WasNeverSaved)
            {
                this.SaveExperiment(instance);
                return;
            }

            this.SaveSplitButtonDropDownContentIsOpen = false;

            var userSettingsController = this.container.Resolve<IUserSettingsController>();
            var saveFileDialog = this.container.Resolve<ISaveFileDialogViewModel>();
            string fileName = this.GetExperimentFileNameToSave(this.experimentController.Experiment.ExperimentFileName);
            string currentFileName = this.experimentController.SavePath;

            if (saveFileDialog.ShowDialog(
                Dalsario.Infrastructure.Resources.Labels.SaveFileDialogForExperiment,
                userSettingsController.SaveExperimentPath,
                CommonFileExtension.Ends,
                fileName) == MessageBoxResult.OK)
            {
                // Choosing the current file, compared without regard to case, takes the plain save
                // path. That avoids running the lock check on the file this instance already
                // holds.
                if (string.Equals(saveFileDialog.SelectedPath, currentFileName, StringComparison.OrdinalIgnoreCase))
                {
                    this.SaveExperiment(instance);
                    return;
                }

                var fileLockService = this.container.Resolve<IFileLockService>();
                if (fileLockService.IsFileLocked(saveFileDialog.SelectedPath) || !fileLockService.LockFile(saveFileDialog.SelectedPath))
                {
                    var errorDialogViewModel = this.container.Resolve<IErrorDialogViewModel>();
                    var message = new RalsatraMessage(Resources.Errors.MessageKeys.OpenFileLocked);
                    errorDialogViewModel.ShowError(message, Dalsario.Infrastructure.Resources.Labels.Error);
                    return;
                }

                // The new file is locked and written before the old lock is released, so a failed
                // lock leaves the old file locked and nothing saved.
                this.experimentController.SaveExperimentToFileSystem(saveFileDialog.SelectedPath);
                this.experimentController.ExperimentWasImportedAndNeverSaved = false;
                fileLockService.UnlockFile(currentFileName);
            }
        }

        /// <summary>
        /// Gets the experiment file name to save.
        /// </summary>
        /// <param name="experimentExperimentFileName">Name of the experiment experiment file.</param>
        /// <returns></returns>
        private string GetExperimentFileNameToSave(string experimentExperimentFileName)
        {
            // A null, empty or blank name is returned unchanged and gets no stamp.
            if (string.IsNullOrWhiteSpace(experimentExperimentFileName))
            {
                return experimentExperimentFileName;
            }

            var fileName = experimentExperimentFileName;
            // A leading stamp of the form yyyy-MM-dd_HH-mm_ is removed before the new one is
            // added, so repeated saves never stack stamps. "Assay" and "<old stamp>Assay" both
            // become "<current stamp>Assay".
            var regex = new Regex(@"^\d\d\d\d-\d\d-\d\d_\d\d-\d\d_");
            if (regex.IsMatch(experimentExperimentFileName))
            {
                var splittedName = Regex.Split(experimentExperimentFileName, @"^\d\d\d\d-\d\d-\d\d_\d\d-\d\d_");
                // Splitting on the anchored pattern yields an empty first part followed by the
                // rest of the name. If the name is only a stamp, every part is empty, and the
                // result is the new stamp alone.
                fileName = splittedName.FirstOrDefault(p => !string.IsNullOrEmpty(p));
            }

            // The invariant culture keeps the digits and separators of the stamp fixed whatever
            // the UI culture.
            return DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd_HH-mm_", CultureInfo.InvariantCulture) + fileName;
        }

        /// <summary>
        /// Saves the experiment as template.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void SaveExperimentAsTemplate(EmptyCommandArgument obj)
        {
            this.SaveSplitButtonDropDownContentIsOpen = false;

            var userSettingsController = this.container.Resolve<IUserSettingsController>();
            var saveFileDialog = this.container.Resolve<ISaveFileDialogViewModel>();
            string fileName = this.experimentController.Experiment.ExperimentFileName;

            if (saveFileDialog.ShowDialog(
                                Dalsario.Infrastructure.Resources.Labels.SaveFileDialogForTemplate, 
                                userSettingsController.SaveTemplatePath,
                                CommonFileExtension.Qway, 
                                fileName) == MessageBoxResult.OK)
            {
                this.experimentController.SaveExperimentAsTemplateToFileSystem(saveFileDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Called when [start experiment execute].
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OnStartExperimentExecute(EmptyCommandArgument obj)
        {
            // The experiment is saved before a run can start. If the user cancels or the lock
            // fails, a new experiment stays never-saved and no run is started.
            this.SaveExperiment(null);
            if (!this.experimentController.WasNeverSaved)
            {
                var startRunView = this.container.Resolve<IStartRunViewModel>();

                if (startRunView.ShowDialog(this.ExperimentController) == MessageBoxResult.OK)
                {
                    // The operator name goes to the first run, so the experiment must hold at
                    // least one run here.
                    this.ExperimentController.Experiment.Runs[0].OperatorName = startRunView.OperatorName;
                    this.ExperimentController.StartExperiment();
                }
            }

            // Command states are refreshed even when the start was cancelled, because the save may
            // have changed the experiment's state.
            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when [start experiment can execute].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        private bool OnCanStartExperimentExecute(EmptyCommandArgument obj)
        {
            // Starting needs a valid run profile and sample layout, an allowed status and no run
            // in progress.
            return
                this.runProfileViewModel.IsPageValid &&
                this.sampleLayoutViewModel.IsPageValid &&
                this.ExperimentWasNeverSavedOrExperimentHasChanges &&
                !this.RunInProgress;
        }

        /// <summary>
        /// Called when [stop experiment execute].
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OnStopExperimentExecute(EmptyCommandArgument obj)
        {
            var confirmationDialogViewModel = this.container.Resolve<IConfirmationDialogViewModel>();
            if (confirmationDialogViewModel.ShowConfirmation(
                                    new RalsatraMessage(Resources.Messages.MessageKeys.Experiment_StopRun_Confirmation), 
                                    Resources.Messages.Experiment_StopRun_Confirmation)
                == MessageBoxResult.OK)
            {
                this.ExperimentController.StopExperiment();
                this.ReevaluateCommandsCanExecute();
            }
        }

        /// <summary>
        /// Called when [stop experiment can execute].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        private bool OnCanStopExperimentExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        /// <summary>
        ///     Called when [save as experiment can execute].
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool OnCanSaveAsExperiment(EmptyCommandArgument arg)
        {
            return !this.RunInProgress;
        }

        /// <summary>
        ///     Called when [run started].
        /// </summary>
        public void OnRunStarted(int runControllerId)
        {
            // RunStartedEvent is raised for every experiment. Only a run whose controller id
            // matches this experiment's run controller locks this screen and switches to the run
            // page.
            if (this.ExperimentController != null 
                && this.ExperimentController.RunController != null 
                && runControllerId == this.ExperimentController.RunController.UniqueId)
            {
                this.RunInProgress = true;
                this.MoveToPageCommand.Execute(this.RunViewModel);
            }

            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        ///     Called when [run finished].
        /// </summary>
        /// <param name="args">The <see cref="RunFinishedAppLayerEventArgs"/> instance containing the event data.</param>
        private void OnRunFinished(RunFinishedAppLayerEventArgs args)
        {
            // RunFinishedEvent is raised for every experiment, as RunStartedEvent is: only this
            // experiment's own run unlocks this screen. The controller drops its run controller
            // when that run finishes, whichever of the two hears of it first.
            if (this.ExperimentController.RunController == null
                || args.RunControllerUniqueId == this.ExperimentController.RunController.UniqueId)
            {
                this.RunInProgress = false;
            }
        }

        /// <summary>
        /// Determines whether this instance [can close experiment].
        /// </summary>
        /// <returns>true/false</returns>
        public bool CanCloseExperiment()
        {
            // Closing is refused outright while a run is in progress.
            if (this.RunInProgress)
            {
                var informationDialogViewModel = this.container.Resolve<IInformationDialogViewModel>();
                informationDialogViewModel.ShowInformation(
                    new FixedValueRalsatraMessage(Dalsario.Process.Resources.Messages.RunExecuting_ExperimentCannotClose), 
                    Dalsario.Process.Resources.Labels.Experiment_RunExecuting_lbl);
                return false;
            }

            if (this.ExperimentController != null && this.ExperimentController.ExperimentHasChanges == true)
            {
                var confirmationDialogViewModel = this.container.Resolve<IConfirmationDialogViewModel>();
                if (confirmationDialogViewModel.ShowConfirmation(
                                    new RalsatraMessage(Dalsario.Process.Resources.Messages.MessageKeys.Experiment_UnsavedChanges), 
                                    Dalsario.Process.Resources.Labels.Experiment_Confirmation_lbl)
                    != MessageBoxResult.OK)
                {
                    return false;
                }

                // Once the user accepts losing the changes, the flag is cleared so a later
                // persistence check does not list this experiment.
                this.ExperimentController.ExperimentHasChanges = false;
            }

            // The closing event goes out only after every check has passed, so listeners never see
            // a close that was refused.
            this.EventAggregator.GetEvent<ExperimentClosingEvent>()
                .Publish(new ExperimentClosingEventArguments(this.Experiment));

            return true;
        }

        /// <summary>
        /// Called when [persistence check].
        /// </summary>
        /// <param name="eventargs">The <see cref="PersistenceCheckEventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "OnPersistenceCheck", Justification = "RC: Spelled corect.")]
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Reviewed")]
        private void OnPersistenceCheck(PersistenceCheckEventArgs eventargs)
        {
            try
            {
                if (this.experimentController != null)
                {
                    if (this.experimentController.ExperimentHasChanges == true)
                    {
                        // One dialog line is added per unsaved experiment, carrying the controller
                        // id and file name.
                        eventargs.AddDialog(StringFormatter.Format(
                            CultureInfo.CurrentUICulture,
                            Resources.Labels.Experiment_NotSaved_Format,
                            this.experimentController.UniqueId,
                            this.Experiment.ExperimentFileName));
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the message text of the caught exception is carried into the new one.
                string exceptionMessage = "Error in ExperimentViewModel.OnPersistenceCheck: " + exception.Message;
                throw new Exception(exceptionMessage);
            }
        }

        /// <summary>
        /// <para>Determines whether [is can add analysis] [the specified key].</para>
        /// </summary>
        /// <param name="arg">The plugin key to get an analysis view model.</param>
        /// <returns>
        ///     <c>true</c> if method is able to add an analysis with specified plugin key, otherwise returns <c>false</c>.
        /// </returns>
        private bool OnCanAddAnalysis(PluginKey arg)
        {
            return this.AnalysisContainerViewModel.CanAddAnalysis;
        }

        /// <summary>
        ///     Called when [add analysis].
        /// </summary>
        /// <param name="key">The key.</param>
        private void OnAddAnalysis(PluginKey key)
        {
            var analysisViewModel = this.PluginController.Resolve<IAnalysisViewModel>(key);
            analysisViewModel.ExperimentController = this.ExperimentController;
            // A separate analysis controller is resolved for the same key. It gets an empty
            // analysis and this experiment before it is named.
            var analysisController = this.PluginController.Resolve<IAnalysisController>(key);
            analysisController.CreateEmptyAnalysisInController();
            analysisController.Experiment = this.Experiment;
            // The name is chosen against the existing analyses, before the new one joins the
            // experiment.
            analysisController.Analysis.Name = this.container
                .Resolve<IAnalysisNamingService>()
                .GetNextAnalysisNameFor(key, this.experimentController.Experiment.Analyses);
            analysisViewModel.DisplayName = analysisController.Analysis.Name;
            analysisViewModel.AnalysisController = analysisController;

            // The analysis joins the experiment before its view model joins the container.
            this.ExperimentController.AddAnalysisFromController(analysisController);
            this.AnalysisContainerViewModel.AddAnalysis(analysisViewModel);

            // DisplayName changes re-evaluate the commands. OnRemoveAnalysis detaches this handler
            // again.
            analysisViewModel.PropertyChanged += this.AnalysisViewModelOnPropertyChanged;
        }

        /// <summary>
        ///     <para>Determines whether [is can remove analysis] [the specified view model].</para>
        /// </summary>
        /// <param name="viewModel">The analysis view model.</param>
        /// <returns>
        ///     <value>
        ///         <c>true</c> if method is able to remove an analysis, otherwise returns <c>false</c>.
        ///     </value>
        /// </returns>
        private bool OnCanRemoveAnalysis(IAnalysisViewModel viewModel)
        {
            return this.AnalysisContainerViewModel.SubStepViewModels.Count > 0
                   && this.AnalysisContainerViewModel.CanRemoveAnalysis(viewModel);
        }

        /// <summary>
        ///     Called when [remove analysis].
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        private void OnRemoveAnalysis(IAnalysisViewModel viewModel)
        {
            // Nothing happens for a view model the container does not hold, or when no
            // confirmation dialog was injected.
            if (this.AnalysisContainerViewModel.ContainsAnalysis(viewModel)
                && this.confirmationDialog != null)
            {
                var message = new RalsatraMessage(Resources.Labels.MessageKeys.ExperimentView_RemoveAnalysis_Confirmation, viewModel.DisplayName);
                if (MessageBoxResult.OK == this.confirmationDialog.ShowConfirmation(
                    message, Resources.Labels.ExperimentView_RemoveAnalysis_Caption))
                {
                    // The analysis leaves the experiment first, then the container, and the
                    // handler is detached last.
                    this.experimentController.RemoveAnalysisFromExperiment(viewModel.AnalysisController);
                    this.AnalysisContainerViewModel.RemoveAnalysis(viewModel);
                    viewModel.PropertyChanged -= this.AnalysisViewModelOnPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Gets the name for analysis with appendix.
        /// </summary>
        /// <param name="key">The plugin key of the analysis.</param>
        /// <returns>The name of the analysis starting from 1.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        private string GetNameFor(PluginKey key)
        {
            // The first request for a key returns the bare name and stores 0. Later ones return
            // "Name (1)", "Name (2)" and so on. The counter lives per instance and never goes
            // down.
            if (!this.analysisNamingDictionary.ContainsKey(key))
            {
                this.analysisNamingDictionary.Add(key, 0);
                return key.Name;
            }

            return key.Name + " (" + ++this.analysisNamingDictionary[key] + ")";
        }

        /// <summary>
        /// Analyses the view model on property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void AnalysisViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "DisplayName")
            {
                this.ReevaluateCommandsCanExecute();
            }
        }

        /// <summary>
        /// Called when [switch experiment step on motion].
        /// </summary>
        /// <param name="args">The <see cref="SwitchViewOnMotionArguments"/> instance containing the event data.</param>
        private void OnSwitchExperimentStepOnMotion(SwitchViewOnMotionArguments args)
        {
            // The subscription filter already drops non-vertical swipes. This check covers direct
            // calls.
            if (args.SwipeOrientation != MotionSwipeOrientation.Vertical)
            {
                return;
            }

            var pageIndex = this.FindNextPageIndex(args.SwipeDirection);
            if (pageIndex != -1)
            {
                this.MoveToPageCommand.Execute(this.Pages.ElementAt(pageIndex));
            }
        }

        /// <summary>
        /// Finds the next index of the page.
        /// </summary>
        /// <param name="swipeDirection">The swipe direction.</param>
        /// <returns>returns the next valid page or -1.</returns>
        private int FindNextPageIndex(MotionSwipeDirection swipeDirection)
        {
            var currentIndex = this.Pages.IndexOf(this.CurrentPage);

            switch (swipeDirection)
            {
                case MotionSwipeDirection.Up:
                    // Paging wraps around. With six pages, Up from index 5 goes to 0 and Down from
                    // 0 goes to 5. Any other direction returns -1, which means no move.
                    return currentIndex != this.Pages.Count - 1 ? currentIndex + 1 : 0;
                case MotionSwipeDirection.Down:
                    return currentIndex != 0 ? currentIndex - 1 : this.Pages.Count - 1;
                default:
                    return -1;
            }
        }

        #endregion // Methods
        
        #region Commands

        /// <summary>
        ///     Saves the experiment command
        /// </summary>
        /// <value>The save experiment command.</value>
        public ICommand SaveExperimentCommand
        {
            get
            {
                // A new command is built on every read. Raising PropertyChanged for this property
                // in ReevaluateCommandsCanExecute makes bindings pick up a fresh instance.
                return new RalsatraCommand(
                    this,
                    this.SaveExperiment);
            }
        }

        /// <summary>
        ///     Gets the save as experiment command
        /// </summary>
        public RalsatraCommand SaveAsExperimentCommand
        {
            get
            {
                return this.saveAsExperimentCommand;
            }

            private set
            {
                this.saveAsExperimentCommand = value;
            }
        }

        /// <summary>
        ///     Saves the experiment as template command.
        /// </summary>
        /// <value>The save experiment as template command.</value>
        public ICommand SaveExperimentAsTemplateCommand
        {
            get
            {
                // Also rebuilt on every read. Template saving takes no file lock and adds no time
                // stamp.
                return new RalsatraCommand(
                    this,
                    this.SaveExperimentAsTemplate);
            }
        }

        /// <summary>
        ///     Gets the start experiment command
        /// </summary>
        public RalsatraCommand StartExperimentCommand
        {
            get
            {
                return this.startExperimentCommand;
            }

            private set
            {
                this.startExperimentCommand = value;
            }
        }

        /// <summary>
        ///     Gets the stop experiment command
        /// </summary>
        public RalsatraCommand StopExperimentCommand
        {
            get
            {
                return this.stopExperimentCommand;
            }

            private set
            {
                this.stopExperimentCommand = value;
            }
        }

        /// <summary>
        ///     Gets the add analysis command
        /// </summary>
        /// <value>
        ///     The add analysis command.
        /// </value>
        /// <remarks>
        ///     Key: The plugin key to get an analysis from the analysis pool with exact that plugin key.
        /// </remarks>
        public RalsatraParameterCommand<PluginKey> AddAnalysisCommand
        {
            get
            {
                return this.addAnalysisCommand;
            }

            private set
            {
                this.addAnalysisCommand = value;
            }
        }

        /// <summary>
        ///     Gets the remove analysis command
        /// </summary>
        /// <value>
        ///     The remove analysis command.
        /// </value>
        public RalsatraParameterCommand<IAnalysisViewModel> RemoveAnalysisCommand
        {
            get
            {
                return this.removeAnalysisCommand;
            }

            private set
            {
                this.removeAnalysisCommand = value;
            }
        }

        #endregion // Commands

        /// <summary>
        ///     Called on register fixed page view models.
        /// </summary>
        protected override void OnRegisterFixedPageViewModels()
        {
            this.PluginController = this.container.Resolve<IPluginController>();

            // Page order here is the order of the wizard and of motion paging: settings, run
            // profile, sample layout, run, analyses, report.
            var experimentSettingsViewModel = this.container.Resolve<IExperimentSettingsViewModel>(
                new ParameterOverrides { { "experimentController", this.ExperimentController } });
            this.AddFixedPageViewModel(experimentSettingsViewModel);

            this.runProfileViewModel = this.container.Resolve<IRunProfileViewModel>(
                new ParameterOverrides { { "experimentController", this.ExperimentController } });
            this.AddFixedPageViewModel(this.runProfileViewModel);

            this.sampleLayoutViewModel = this.container.Resolve<ISampleLayoutViewModel>(
                new ParameterOverrides { { "experimentController", this.ExperimentController } });
            this.AddFixedPageViewModel(this.sampleLayoutViewModel);

            this.runViewModel = this.container.Resolve<IRunViewModel>(
                new ParameterOverrides { { "experimentController", this.ExperimentController } });
            this.AddFixedPageViewModel(this.runViewModel);

            this.analysisContainerViewModel = this.container.Resolve<IAnalysisContainerViewModel>();
            this.AddFixedPageViewModel(this.analysisContainerViewModel);

            var reportViewModel = this.container.Resolve<IReportViewModel>();
            reportViewModel.ExperimentController = this.ExperimentController;
            // The report gets only the three set-up pages.
            reportViewModel.ExperimentPages = new List<IWizardPageViewModel>
            {
                experimentSettingsViewModel,
                this.runProfileViewModel,
                this.sampleLayoutViewModel
            };
            this.AddFixedPageViewModel(reportViewModel);
        }

        /// <summary>
        ///     Called when [release] is called.
        /// </summary>
        protected override void OnRelease()
        {
            base.OnRelease();

            var fileLockService = this.container.Resolve<IFileLockService>();
            // The save path is read while the controller still exists, before it is disposed and
            // cleared below.
            if (this.ExperimentController.SavePath != null && fileLockService.IsFileLocked(this.ExperimentController.SavePath))
            {
                this.container.Resolve<IFileLockService>().UnlockFile(this.ExperimentController.SavePath);
            }

            if (this.ExperimentController != null)
            {
                this.ExperimentController.Dispose();
                this.ExperimentController = null;
            }

            // Unsubscribe events
            this.EventAggregator.GetEvent<ExperimentSavingFailureEvent>().Unsubscribe(this.ShowSavingError);
            this.EventAggregator.GetEvent<PersistenceCheckEvent>().Unsubscribe(this.OnPersistenceCheck);
        }

        /// <summary>
        ///     Called when [prepare] method is called.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            // Subscribe events
            this.EventAggregator.GetEvent<ExperimentSavingFailureEvent>()
                .Subscribe(
                    this.ShowSavingError, 
                    ThreadOption.PublisherThread, 
                    false, 
                    args => args.ControllerId == this.experimentController.UniqueId);
        }

        /// <summary>
        ///     Called when [activate] method is called.
        /// </summary>
        protected override void OnActivate()
        {
            // Marks this experiment active for the channel controller. OnDeactivate resets it.
            this.container.Resolve<IChannelController>().SetActiveExperiment(this.Experiment);

            // Subscribe save, saveAS and SaveAsTemplate
            this.EventAggregator.GetEvent<SaveCurrentExperimentEvent>().Subscribe(this.OnSave);
            this.EventAggregator.GetEvent<SaveAsCurrentExperimentEvent>().Subscribe(this.OnSaveAs);
            this.EventAggregator.GetEvent<SaveAsTemplateCurrentExperimentEvent>().Subscribe(this.OnSaveAsTemplate);
            this.EventAggregator.GetEvent<ExperimentOpenedEvent>().Publish(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument.Empty);

            // Deactivation always publishes a run-finished event, so a running experiment
            // announces its run again when it becomes current.
            if (this.RunInProgress)
            {
                this.EventAggregator.GetEvent<CurrentExperimentRunStartedEvent>()
                    .Publish(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument.Empty);
            }

            this.EventAggregator.GetEvent<SwitchViewOnMotionEvent>()
                    .Subscribe(this.OnSwitchExperimentStepOnMotion, ThreadOption.PublisherThread, false, args => args.SwipeOrientation == MotionSwipeOrientation.Vertical);

            this.ReevaluateCommandsCanExecute();

            // The base activation runs last, after subscriptions and command states are in place.
            base.OnActivate();
        }

        /// <summary>
        /// Called when [save as template].
        /// </summary>
        private void OnSaveAsTemplate(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument obj)
        {
            this.SaveExperimentAsTemplate(null);
        }

        /// <summary>
        /// Called when [save as].
        /// </summary>
        private void OnSaveAs(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument obj)
        {
            this.OnSaveAsExperiment(null);
        }

        /// <summary>
        /// Called when [save].
        /// </summary>
        private void OnSave(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument obj)
        {
            this.SaveExperiment(null);
        }

        /// <summary>
        ///     Called when [deactivate].
        /// </summary>
        protected override void OnDeactivate()
        {
            this.EventAggregator.GetEvent<ExperimentSavingFailureEvent>().Unsubscribe(this.ShowSavingError);
            this.container.Resolve<IChannelController>().ResetActiveExperiment();

            // Unsubscribe required commands
            this.EventAggregator.GetEvent<SaveCurrentExperimentEvent>().Unsubscribe(this.OnSave);
            this.EventAggregator.GetEvent<SaveAsCurrentExperimentEvent>().Unsubscribe(this.OnSaveAs);
            this.EventAggregator.GetEvent<SaveAsTemplateCurrentExperimentEvent>().Unsubscribe(this.OnSaveAsTemplate);
            this.EventAggregator.GetEvent<ExperimentClosedEvent>().Publish(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument.Empty);
            // Listeners tied to the current experiment drop any run state when this one stops
            // being current.
            this.EventAggregator.GetEvent<CurrentExperimentRunFinishedEvent>()
                                .Publish(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument.Empty);
            this.EventAggregator.GetEvent<SwitchViewOnMotionEvent>().Unsubscribe(this.OnSwitchExperimentStepOnMotion);

            base.OnDeactivate();
        }

        /// <summary>
        /// Re-evaluates the bound commands.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            this.StartExperimentCommand.RaiseCanExecuteChanged();
            this.StopExperimentCommand.RaiseCanExecuteChanged();
            this.AddAnalysisCommand.RaiseCanExecuteChanged();
            this.RemoveAnalysisCommand.RaiseCanExecuteChanged();
            this.SaveAsExperimentCommand.RaiseCanExecuteChanged();

            // The save command has no stored instance, so its state is refreshed through this
            // property change.
            this.OnPropertyChanged("SaveExperimentCommand");
        }

        /// <summary>
        ///     Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            // Execute Commands
            this.StartExperimentCommand = new RalsatraCommand(
                this, 
                this.OnStartExperimentExecute,
                this.OnCanStartExperimentExecute);

            this.StopExperimentCommand = new RalsatraCommand(
                this,
                this.OnStopExperimentExecute,
                this.OnCanStopExperimentExecute);

            this.SaveAsExperimentCommand = new RalsatraCommand(
                this, 
                this.OnSaveAsExperiment,
                this.OnCanSaveAsExperiment);

            // Add Commands
            this.AddAnalysisCommand = new RalsatraParameterCommand<PluginKey>(this, this.OnAddAnalysis, this.OnCanAddAnalysis);

            // Remove Commands
            this.RemoveAnalysisCommand = new RalsatraParameterCommand<IAnalysisViewModel>(this, this.OnRemoveAnalysis, this.OnCanRemoveAnalysis);
        }
    }
}
