/*
 * Backs the home screen. It keeps the favorite-template and recent-experiment lists from the home
 * screen settings, and turns the open and create commands into CreateExperimentFromFileSystemEvent
 * or CreateEmptyExperimentEvent publications, after checking the open-experiment limit. Plugin
 * wizards are collected once in OnPrepare, and the recent list is updated on every
 * AddExperimentToRecentEvent until OnRelease. A retry path is shared through reopenAction and
 * lastOpenErrorMessage: a request stores a closure that repeats it, a failure event while the view
 * is active stores the error and replays that closure, and the replay then shows the error or
 * offers to drop the file from its list instead of opening again. A success event, a user cancel
 * or the end of the replay clears both fields, and every change to either list is saved at once
 * through the home screen settings service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
using Ralsatra.ApplicationFramework.Presentation.Environments;
using Dalsario.Dialogs;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.ExperimentHandling;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Dalsario.Infrastructure.Interfaces.Environments;
using Dalsario.Infrastructure.Resources;
using Dalsario.ObjectModel.ApplicationSettings;
using Dalsario.PluginInterface.Core.Interfaces;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.Process.Annotations;
using Dalsario.Process.Events;
using static Dalsario.Process.Resources.Messages;
using Dalsario.Resources;
using Labels = Dalsario.Infrastructure.Resources.Labels;

namespace Dalsario.Dialogs
{
    [UsedImplicitly]
    public partial class HomeEnvironmentViewModel : EnvironmentViewModelBase, IHomeEnvironmentViewModel
    {
        private readonly IUnityContainer container;
        private readonly IEventAggregator EventAggregator;
        /// <summary>
        /// Shared add-favorite command; its can-execute state comes from
        /// canAddFavoritesTemplatesFlag rather than from the list itself.
        /// </summary>
        private readonly IRalsatraCommand canAddFavoritesTemplates;
        private readonly IHomeScreenSettingsService homeScreenSettingsService;
        private readonly ISessionController sessionController;
        private readonly ICountOpenExperimentsService countOpenExperimentsService;
        /// <summary>
        /// Current home screen settings; both list properties read through it, so replacing it
        /// needs change notifications for both.
        /// </summary>
        private HomeScreenSettings homeScreenSettings;
        /// <summary>
        /// Cached answer for CanAddFavoritesTemplates; false once the favorites list holds the
        /// maximum number of files, set true again by every removal from that list.
        /// </summary>
        private bool canAddFavoritesTemplatesFlag;
        /// <summary>
        /// Closure that repeats the last open or create request with the same file; set after a
        /// request is published and run once by ReopenFileDialog when creation fails.
        /// </summary>
        private Action reopenAction;
        /// <summary>
        /// Non-null only while ReopenFileDialog replays reopenAction; it switches the request
        /// methods into their error branch so the replay reports the failure instead of opening
        /// again.
        /// </summary>
        private RalsatraMessageBase lastOpenErrorMessage;
        private RalsatraObservableList<IModalDialogForWizardsViewModel> wizardsList;

        protected override void OnPrepare()
        {
            base.OnPrepare();
            // Subscribed here and removed in OnRelease, so recent files are recorded for the whole
            // prepared lifetime, not only while the home view is active.
            EventAggregator.GetEvent<AddExperimentToRecentEvent>()
                .Subscribe(AddExperimentToRecentList);
            var pluginController = Container.Resolve<IPluginController>();
            IEnumerable<IPluginModule> availablePlugins = pluginController.CompatiblePlugins;

            // Only compatible plugins that report wizard support get an entry; each wizard view
            // model is resolved through the plugin controller by the plugin's key with
            // IsPlugInWizard overridden to true.
            foreach (var plugin in availablePlugins.Where(p => p.SupportsWizard))
            {
                var parameter = new ParameterOverrides {{"IsPlugInWizard", true}};
                IModalDialogForWizardsViewModel wizard = pluginController.Resolve<IModalDialogForWizardsViewModel>(plugin.PluginKey, parameter);

                WizardsList.Add(wizard);
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Failure and success are only listened to while active, so a failed creation is
            // replayed only if this view is still active when the failure event arrives.
            EventAggregator.GetEvent<ExperimentCreationFailureEvent>()
                .Subscribe(ReopenFileDialog);
            EventAggregator.GetEvent<ExperimentCreationSuccessfulEvent>()
                .Subscribe(EraseAction);
        }

        protected override void OnDeactivate()
        {
            // With these handlers removed, events raised while another view is active leave
            // reopenAction and lastOpenErrorMessage as they were.
            EventAggregator.GetEvent<ExperimentCreationSuccessfulEvent>()
                .Unsubscribe(EraseAction);
            EventAggregator.GetEvent<ExperimentCreationFailureEvent>()
                .Unsubscribe(ReopenFileDialog);
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            EventAggregator.GetEvent<AddExperimentToRecentEvent>()
                .Unsubscribe(AddExperimentToRecentList);

            // When no session remains active on release, the open-experiment counter is reset to
            // zero.
            if (!sessionController.IsSessionActive)
            {
                countOpenExperimentsService.SetNumberOfOpenExperiments(0);
            }

            base.OnRelease();
        }

        public IRalsatraObservableList<HomeScreenFile> FavoritesTemplatesList
        {
            // Reads through the current settings object, so bindings see a reloaded list only
            // after the change notification raised when settings reload.
            get { return homeScreenSettings.FavoritesTemplatesList; }
        }

        public IRalsatraObservableList<HomeScreenFile> RecentExperimentsList
        {
            get { return homeScreenSettings.RecentExperimentsList; }
        }

        /// <summary>
        /// Filled in OnPrepare; the setter raises a change only when a different list instance is
        /// assigned, not when items are added.
        /// </summary>
        public RalsatraObservableList<IModalDialogForWizardsViewModel> WizardsList
        {
            get { return wizardsList; }
            set
            {
                if (!ReferenceEquals(wizardsList, value))
                {
                    wizardsList = value;
                    OnPropertyChanged("WizardsList");
                }
            }
        }

        private void OnHomeScreenSettingsService_HomeScreenSettingsUpdated(object sender, EventArgs e)
        {
            // Reloads from the service and notifies both list properties, since they return lists
            // owned by the replaced settings object.
            homeScreenSettings = homeScreenSettingsService.Load();
            OnPropertyChanged("FavoritesTemplatesList");
            OnPropertyChanged("RecentExperimentsList");
        }

        private void OpenExperiment(EmptyCommandArgument args)
        {
            // The open and create paths check the limit first; at the maximum only the
            // too-many-tabs dialog appears and nothing is published or recorded for retry.
            if (countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            // A null error means a normal request; a non-null one means this call is the replay
            // from ReopenFileDialog, which shows the stored error instead of the file dialog.
            if (lastOpenErrorMessage == null)
            {
                var settingsContoller = Container.Resolve<IUserSettingsController>();
                var openFileDialog = Container.Resolve<IOpenFileDialogViewModel>();
                openFileDialog.MultiSelect = true;

                if (openFileDialog.ShowDialog(Labels.OpenFileDialogForExperiment, settingsContoller.OpenExperimentPath, ConstantValues.ExperimentFileType) == MessageBoxResult.OK)
                {
                    // Example: five files selected with three free slots asks for confirmation; on
                    // OK only the first three selected paths are published, and on Cancel nothing
                    // is opened and reopenAction is not set.
                    int freeTabs = countOpenExperimentsService.GetNumberOfEmptySlots();
                    if (freeTabs < openFileDialog.SelectedPaths.Count)
                    {
                        IConfirmationDialogViewModel confirmationDialog = Container.Resolve<IConfirmationDialogViewModel>();
                        RalsatraMessage message = new RalsatraMessage(MessageKeys.Experiments_CannotOpenAllFiles, freeTabs);
                        var result = confirmationDialog.ShowConfirmation(message, Labels.Confirmation_Title, ConfirmationDialogType.OkCancel);
                        if (result == MessageBoxResult.Cancel)
                        {
                            return;
                        }
                    }

                    // Opens at most freeTabs files, in selection order.
                    for (int i = 0; i < Math.Min(openFileDialog.SelectedPaths.Count, freeTabs); i++)
                    {
                        string path = openFileDialog.SelectedPaths[i];
                        EventAggregator.GetEvent<CreateExperimentFromFileSystemEvent>().Publish(new CreateExperimentFromFileSystemArguments(path, true, false));
                    }

                    // The closure repeats the whole command rather than one path; in the replay
                    // lastOpenErrorMessage is set, so it lands in the error branch below.
                    reopenAction = () => OpenExperiment(null);
                }
            }
            else
            {
                // Replay branch: only the stored error is shown; ReopenFileDialog clears the retry
                // state afterwards.
                var errorDialog = Container.Resolve<IErrorDialogViewModel>();
                errorDialog.ShowError(lastOpenErrorMessage, Labels.Error);
            }
        }

        private void CreateExperimentFromTemplate(EmptyCommandArgument instance)
        {
            if (countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            if (lastOpenErrorMessage == null)
            {
                var settingsController = Container.Resolve<IUserSettingsController>();
                var openFileDialog = Container.Resolve<IOpenFileDialogViewModel>();
                // Single-selection dialog; the chosen file is published with flags (false, true)
                // instead of the (true, false) used by OpenExperiment.
                if (openFileDialog.ShowDialog(Dalsario.Resources.Labels.Create_Experiment_FromTemplate,
                    settingsController.CreateExperimentFromTemplatePath,
                    ConstantValues.ExperimentFileType) == MessageBoxResult.OK)
                {
                    EventAggregator.GetEvent<CreateExperimentFromFileSystemEvent>().Publish(new CreateExperimentFromFileSystemArguments(openFileDialog.SelectedPath, false, true));

                    reopenAction = () => CreateExperimentFromTemplate(null);
                }
            }
            else
            {
                var errorDialog = Container.Resolve<IErrorDialogViewModel>();
                errorDialog.ShowError(lastOpenErrorMessage, Labels.Error);
            }
        }

        private void CreateEmtpyExperiment(EmptyCommandArgument instance)
        {
            if (countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }
            // No retry closure is recorded here, so a failed empty creation is not replayed by
            // ReopenFileDialog.
            EventAggregator.GetEvent<CreateEmptyExperimentEvent>().Publish(EmptyEventArgument.Empty);
        }

        private void AddFavoriteTemplate(EmptyCommandArgument instance)
        {
            var settingsController = Container.Resolve<IUserSettingsController>();
            var openFileDialog = Container.Resolve<IOpenFileDialogViewModel>();
            openFileDialog.OpenButtonText = Dalsario.Resources.Labels.FileDialogView_Open_btn;
            // Adding a favorite does not check the open-experiment limit; the favorites count
            // limit is enforced only through CanAddFavoritesTemplates on the shared command.
            if (openFileDialog.ShowDialog(Dalsario.Resources.Labels.HomeEnvironment_SelectTemplateForFavoriteList, settingsController.AddFavoriteTemplatePath, ConstantValues.ExperimentFileType) == MessageBoxResult.OK)
            {
                var item = new HomeScreenFile(openFileDialog.SelectedPath);
                // Duplicates are found with Contains on a new HomeScreenFile for the chosen path;
                // a match only shows an information dialog and leaves the list and settings
                // unchanged.
                if (!homeScreenSettings.FavoritesTemplatesList.Contains(item))
                {
                    homeScreenSettings.FavoritesTemplatesList.Add(item);
                    // Recomputed before saving so the add command disables as soon as the list
                    // reaches the maximum.
                    UpdateCanAddFavoritesTemplates();

                    var settingsService = container.Resolve<IHomeScreenSettingsService>();
                    settingsService.Save(homeScreenSettings);

                }
                else
                {
                    var messageDialog = Container.Resolve<IInformationDialogViewModel>();
                    messageDialog.ShowInformation(new RalsatraMessage(Dalsario.Resources.Messages.MessageKeys.HomeEnvironment_FileAlreadyInFavoritesList), Dalsario.Resources.Labels.HomeEnvironment_FileAlreardyInFavorites);
                }
            }
        }

        private void UpdateCanAddFavoritesTemplates()
        {
            // Example: with a limit of 10, ten favorites make the flag false; after one removal
            // the other methods set it back to true.
            if (homeScreenSettings.FavoritesTemplatesList.Count >= ConstantValues.MaximumNumberOfFilesInHome)
            {
                canAddFavoritesTemplatesFlag = false;
            }
            else
            {
                canAddFavoritesTemplatesFlag = true;
            }

            // Raised on the same command instance that AddFavoriteTemplateCommand returns, so
            // bound controls query CanAddFavoritesTemplates again.
            canAddFavoritesTemplates.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Returns the cached flag; the argument is ignored.
        /// </summary>
        public bool CanAddFavoritesTemplates(object instance)
        {
            return canAddFavoritesTemplatesFlag;
        }

        /// <summary>
        /// Removes, saves, and re-enables adding without recounting the list.
        /// </summary>
        private void RemoveFavoriteTemplate(HomeScreenFile instace)
        {
            homeScreenSettings.FavoritesTemplatesList.Remove(instace);
            var settingsService = container.Resolve<IHomeScreenSettingsService>();
            settingsService.Save(homeScreenSettings);
            canAddFavoritesTemplatesFlag = true;
            canAddFavoritesTemplates.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// No command state depends on the recent list, so nothing is raised after saving, unlike
        /// the favorites removal.
        /// </summary>
        private void RemoveRecentExperiment(HomeScreenFile instace)
        {
            homeScreenSettings.RecentExperimentsList.Remove(instace);
            var settingsService = container.Resolve<IHomeScreenSettingsService>();
            settingsService.Save(homeScreenSettings);
        }

        private void OpenFileFromMenu(HomeScreenFile instace)
        {
            if (countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            if (lastOpenErrorMessage == null)
            {
                // Opens the stored path with flags (true, false); the closure captures the same
                // HomeScreenFile so a replay reaches the error branch for this entry.
                EventAggregator.GetEvent<CreateExperimentFromFileSystemEvent>().Publish(new CreateExperimentFromFileSystemArguments(instace.FileName, true, false));
                reopenAction = () => { OpenFileFromMenu(instace); };
            }
            else
            {
                // Replay branch: the stored error and a prompt to drop the file from the recent
                // list are shown together; only OK removes the entry and saves.
                IEnumerable<RalsatraMessageBase> messages = new List<RalsatraMessageBase>
                {
                    lastOpenErrorMessage,
                    new RalsatraMessage(Dalsario.Resources.Messages.MessageKeys.HomeEnvironment_RemoveFileFromRecent, instace.FileName)
                };
                RalsatraMessageBase finalMessage = new CompositeRalsatraMessage(messages);
                IConfirmationDialogViewModel confirmationDialog = Container.Resolve<IConfirmationDialogViewModel>();
                if (confirmationDialog.ShowConfirmation(finalMessage, Dalsario.Resources.Labels.HomeEnvironment_RemoveRecentFile) == MessageBoxResult.OK)
                {
                    homeScreenSettings.RecentExperimentsList.Remove(instace);
                    container.Resolve<IHomeScreenSettingsService>().Save(homeScreenSettings);
                }
            }
        }

        private void CreateExperimentFromFile(HomeScreenFile instace)
        {
            if (countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }
            // Publishes with both flags false and records no retry closure, so failures from here
            // are not replayed.
            EventAggregator.GetEvent<CreateExperimentFromFileSystemEvent>().Publish(new CreateExperimentFromFileSystemArguments(instace.FileName, false, false));
        }

        private void CreateExperimentFromFavoriteTemplate(HomeScreenFile instace)
        {
            if (countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            if (lastOpenErrorMessage == null)
            {
                // Same retry pattern as OpenFileFromMenu, but with flags (false, true), and a
                // failed replay offers removal from the favorites list.
                EventAggregator.GetEvent<CreateExperimentFromFileSystemEvent>().Publish(new CreateExperimentFromFileSystemArguments(instace.FileName, false, true));
                reopenAction = () => { CreateExperimentFromFavoriteTemplate(instace); };
            }
            else
            {
                var removeMessage = new CompositeRalsatraMessage(new List<RalsatraMessageBase>
                    {
                        lastOpenErrorMessage,
                        new RalsatraMessage(Dalsario.Resources.Messages.MessageKeys.HomeEnvironment_RemoveFileFromFavorites, instace.FileName)
                    });

                IConfirmationDialogViewModel confirmationDialog = Container.Resolve<IConfirmationDialogViewModel>();
                if (confirmationDialog.ShowConfirmation(removeMessage, Dalsario.Resources.Labels.HomeEnvironment_RemoveFavoriteFile) == MessageBoxResult.OK)
                {
                    homeScreenSettings.FavoritesTemplatesList.Remove(instace);
                    container.Resolve<IHomeScreenSettingsService>().Save(homeScreenSettings);
                    // Removing a favorite frees a slot, so the add command is re-enabled as in
                    // RemoveFavoriteTemplate.
                    canAddFavoritesTemplatesFlag = true;
                    canAddFavoritesTemplates.RaiseCanExecuteChanged();
                }
            }
        }

        private void CreateExperimentFromRecentExperiment(HomeScreenFile instace)
        {
            if (countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                countOpenExperimentsService.ShowTooManyTabsDialog();
                return;
            }

            if (lastOpenErrorMessage == null)
            {
                // Creates from a recent experiment with flags (false, true); a failed replay
                // offers removal from the recent list.
                EventAggregator.GetEvent<CreateExperimentFromFileSystemEvent>().Publish(new CreateExperimentFromFileSystemArguments(instace.FileName, false, true));
                reopenAction = () => { CreateExperimentFromRecentExperiment(instace); };
            }
            else
            {
                IEnumerable<RalsatraMessageBase> messages = new List<RalsatraMessageBase>
                    {
                        lastOpenErrorMessage,
                        new RalsatraMessage(Dalsario.Resources.Messages.MessageKeys.HomeEnvironment_RemoveFileFromRecent, instace.FileName)
                    };

                var removeMessage = new CompositeRalsatraMessage(messages);

                var confirmationDialog = Container.Resolve<IConfirmationDialogViewModel>();

                if (confirmationDialog.ShowConfirmation(removeMessage, Dalsario.Resources.Labels.HomeEnvironment_RemoveRecentFile) == MessageBoxResult.OK)
                {
                    homeScreenSettings.RecentExperimentsList.Remove(instace);
                    container.Resolve<IHomeScreenSettingsService>().Save(homeScreenSettings);
                }
            }
        }

        /// <summary>
        /// Handler for AddExperimentToRecentEvent: moves or adds the path to the front and keeps
        /// the list at the maximum size. Example with a limit of 5 and [A,B,C,D,E]: adding C
        /// removes it and inserts it first, giving [C,A,B,D,E]; adding F finds five entries, drops
        /// E at index 4, and gives [F,A,B,C,D].
        /// </summary>
        public void AddExperimentToRecentList(AddExperimentToRecentArguments args)
        {
            var obj = new HomeScreenFile(args.FilePath);
            // Removing an equal entry first makes a re-added path move to the front instead of
            // appearing twice, and frees a slot before the size check.
            homeScreenSettings.RecentExperimentsList.Remove(obj);

            if (homeScreenSettings.RecentExperimentsList.Count == ConstantValues.MaximumNumberOfFilesInHome)
            {
                // Drops the oldest entry, which sits at the end because new entries are always
                // inserted at index 0.
                homeScreenSettings.RecentExperimentsList.RemoveAt(ConstantValues.MaximumNumberOfFilesInHome - 1);
            }

            homeScreenSettings.RecentExperimentsList.Insert(0, obj);
            var settingsService = container.Resolve<IHomeScreenSettingsService>();
            settingsService.Save(homeScreenSettings);
        }

        /// <summary>
        /// Handler for ExperimentCreationFailureEvent; it does nothing unless a request from this
        /// view left a reopenAction.
        /// </summary>
        public void ReopenFileDialog(HandleExceptionArgument args)
        {
            if (reopenAction != null)
            {
                if (!args.IsUserCanceledException)
                {
                    // Stored before the replay so the repeated request takes its error branch and
                    // shows this message.
                    lastOpenErrorMessage = args.Message;
                    args.Handled = true;
                    // Dispatcher.Invoke runs the replay synchronously on the UI thread, so the
                    // clearing below happens only after its dialogs close.
                    Application.Current.Dispatcher.Invoke(reopenAction);

                    reopenAction = null;
                    lastOpenErrorMessage = null;
                }
                else
                {
                    // A user cancel leaves the argument unhandled and only drops the retry state.
                    lastOpenErrorMessage = null;
                    reopenAction = null;
                }
            }
        }

        /// <summary>
        /// Handler for ExperimentCreationSuccessfulEvent: a success ends any pending retry so a
        /// later failure cannot replay an old request.
        /// </summary>
        public void EraseAction(ControllerIdArgument args)
        {
            reopenAction = null;
            lastOpenErrorMessage = null;
        }

        /// <summary>
        /// Opens a plugin wizard modally unless the open-experiment limit is reached; no retry
        /// state is recorded.
        /// </summary>
        private void OpenWizard(IModalDialogForWizardsViewModel wizard)
        {
            if (countOpenExperimentsService.IsMaximumNumberOfOpenedExperimentsReached)
            {
                countOpenExperimentsService.ShowTooManyTabsDialog();
            }
            else
            {
                wizard.ShowDialog();
            } 
        }

        #region Commands

        /// <summary>
        /// Each getter builds a new command around the matching private method, so a caller holding
        /// one instance cannot observe can-execute changes.
        /// </summary>
        public ICommand CreateEmptyExperimentCommand
        {
            get { return new RalsatraCommand(this, CreateEmtpyExperiment); }
        }

        public ICommand CreateExperimentFromTemplateCommand
        {
            get { return new RalsatraCommand(this, CreateExperimentFromTemplate); }
        }

        public ICommand OpenExperimentCommand
        {
            get { return new RalsatraCommand(this, OpenExperiment); }
        }

        /// <summary>
        /// Unlike the other getters, it returns the stored command so RaiseCanExecuteChanged from
        /// UpdateCanAddFavoritesTemplates and the removal methods reaches the view.
        /// </summary>
        public ICommand AddFavoriteTemplateCommand
        {
            get { return canAddFavoritesTemplates; }
        }

        public ICommand RemoveFavoriteTemplateCommand
        {
            get { return new RalsatraParameterCommand<HomeScreenFile>(this, RemoveFavoriteTemplate); }
        }

        public ICommand RemoveRecentExperimentCommand
        {
            get { return new RalsatraParameterCommand<HomeScreenFile>(this, RemoveRecentExperiment); }
        }

        public ICommand OpenFileFromMenuCommand
        {
            get { return new RalsatraParameterCommand<HomeScreenFile>(this, OpenFileFromMenu); }
        }

        public ICommand CreateExperimentFromFileCommand
        {
            get { return new RalsatraParameterCommand<HomeScreenFile>(this, CreateExperimentFromFile); }
        }

        public ICommand CreateExperimentFromFavoriteTemplateCommand
        {
            get { return new RalsatraParameterCommand<HomeScreenFile>(this, CreateExperimentFromFavoriteTemplate); }
        }

        public ICommand CreateExperimentFromRecentExperimentCommand
        {
            get { return new RalsatraParameterCommand<HomeScreenFile>(this, CreateExperimentFromRecentExperiment); }
        }

        public ICommand OpenWizardCommand
        {
            // The parameter is the wizard view model collected in WizardsList during OnPrepare.
            get { return new RalsatraParameterCommand<IModalDialogForWizardsViewModel>(this, OpenWizard); }
        }

        #endregion

        private void CreateLocalCommands()
        {
        }
    }
}
