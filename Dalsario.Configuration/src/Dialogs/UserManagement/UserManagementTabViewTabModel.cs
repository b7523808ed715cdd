/*
 * Shows and edits the experiment, export, import, report and template directories of whichever
 * user is selected in the hosted user management view, and saves each edit to the user directory
 * settings. The Directories list is built on first read from the settings. Each item's "Directory"
 * change is written back under the shown user. Selecting a user rebuilds the list under that user,
 * and the settings are switched back to the session user after every read or write. OnPrepare must
 * run before OnActivate, OnDeactivate and OnRelease, because it resolves the hosted view model
 * those methods use, and OnPrepare also subscribes to user creation so new users get default
 * folders.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework;
using Ralsatra.ApplicationFramework.Foundation.Controllers;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement;
using Ralsatra.ApplicationFramework.Presentation.Events;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme.AttachedProperties;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.Configuration.Dialogs.UserManagement
{
    public class UserManagementTabViewTabModel : ViewModelBase, IUserManagementTabViewModel
    {
        private readonly IUserDirectorySettings _userDirectorySetting;
        private readonly IUserPathManagementService _userFolderManagementService;
        private readonly ISessionController _sessionController;
        /// <summary>
        /// Replaced by a new instance each time CreateDirectoryItems runs, for example on every
        /// user selection, so the view must rebind through the Directories change notification.
        /// </summary>
        private RalsatraObservableList<DirectoryItem> _directories;
        private IUserManagementViewModel _userManagementViewModel;
        /// <summary>
        /// The user whose directories are shown and edited; it starts as the session user and
        /// follows the SelectedUser of the hosted view model.
        /// </summary>
        private string _currentUser;
        private RalsatraParameterCommand<DirectoryItem> _editDirectoryCommand;

        public UserManagementTabViewTabModel(IUserPathManagementService userPathManagementService, IUnityContainer container, IUserDirectorySettings userDirectorySettings, ISessionController sessionController)
            : base(container)
        {
            _userFolderManagementService = userPathManagementService;
            _userDirectorySetting = userDirectorySettings;
            _sessionController = sessionController;
            _currentUser = sessionController.CurrentSession.CurrentUser.UserName;

            CreateLocalCommands();

            DisplayName = Resources.Labels.UserManagementTab_ti;
        }

        public RalsatraObservableList<DirectoryItem> Directories
        {
            get
            {
                // Built on first read, from whichever user the settings currently point at.
                if(_directories == null)
                    CreateDirectoryItems();
                return _directories;
            }
        }

        /// <summary>
        /// Writes one edited directory into the settings of the shown user: it switches the
        /// settings to _currentUser, assigns the path type that matches the item, and then switches
        /// back to the session user.
        /// </summary>
        private void DirectoryItemOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            if (eventArgs.PropertyName == "Directory")
            {
                var directoryItem = sender as DirectoryItem;
                if (directoryItem != null)
                {
                    // Without this switch the write would land on the session user rather than on
                    // the user chosen in the list.
                    _userDirectorySetting.ChangeCurrentUser(_currentUser);
                    switch (directoryItem.DirectoryType)
                    {
                        case DirectoryType.Experiment:
                            _userDirectorySetting.ExperimentPath = directoryItem.Directory;
                            break;
                        case DirectoryType.Export:
                            _userDirectorySetting.ExportPath = directoryItem.Directory;
                            break;
                        case DirectoryType.Template:
                            _userDirectorySetting.TemplatePath = directoryItem.Directory;
                            break;
                        case DirectoryType.Import:
                            _userDirectorySetting.ImportPath = directoryItem.Directory;
                            break;
                        case DirectoryType.Report:
                            _userDirectorySetting.ReportPath = directoryItem.Directory;
                            break;
                    }
                    // This restore runs even when no case matches, so the settings never stay
                    // pointed at the shown user.
                    _userDirectorySetting.ChangeCurrentUser(_sessionController.CurrentSession.CurrentUser.UserName);
                }
            }
        }

        private void CreateDirectoryItems()
        {
            // Paths are read under the settings' current user at call time, so callers that want
            // another user switch the settings first; items are listed in the order Experiment,
            // Export, Import, Report, Template.
            _directories = new RalsatraObservableList<DirectoryItem> {
                new DirectoryItem { DirectoryType = DirectoryType.Experiment, Directory = _userDirectorySetting.ExperimentPath},
                new DirectoryItem { DirectoryType = DirectoryType.Export, Directory = _userDirectorySetting.ExportPath},
                new DirectoryItem { DirectoryType = DirectoryType.Import, Directory = _userDirectorySetting.ImportPath},
                new DirectoryItem { DirectoryType = DirectoryType.Report, Directory = _userDirectorySetting.ReportPath},
                new DirectoryItem { DirectoryType = DirectoryType.Template, Directory = _userDirectorySetting.TemplatePath}};

            //Subscribe to the property change event (for the directory itself) to be able to save.
            foreach (var directoryItem in _directories)
                directoryItem.PropertyChanged += DirectoryItemOnPropertyChanged;

            // Raised after the handlers are attached, so bound views get the new list ready to
            // save edits.
            OnPropertyChanged("Directories");
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            //Create user management view model
            _userManagementViewModel = Container.Resolve<IUserManagementViewModel>();

            // The hosted view is prepared and given the USER_MANAGEMENT help context only when it
            // allows preparing; the resolve and the event subscription below run either way.
            if (_userManagementViewModel.CanPrepare)
            {
                _userManagementViewModel.Prepare(ScopedRegionManager, DalsarioScopes.AdvancedUserDialog);

                var view = _userManagementViewModel.View as MitavikViewBase;
                ContextHelp.SetGlobalContext(view, "USER_MANAGEMENT");
                ContextHelp.SetTopic(view, "");
            }

            var eventAggregator = Container.Resolve<IEventAggregator>();
            // Every user created anywhere in the application triggers OnUserCreated, which sets up
            // that user's default folders.
            eventAggregator.GetEvent<UserCreatedEvent>().Subscribe(OnUserCreated);
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            _userManagementViewModel.Activate();

            //listen for user management changes to capture the last selected user
            _userManagementViewModel.PropertyChanged += PropagateUserManagementChange;
        }

        protected override void OnDeactivate()
        {
            // Detached before deactivating, mirroring OnActivate, so no selection change reaches
            // this tab while it is inactive.
            _userManagementViewModel.PropertyChanged -= PropagateUserManagementChange;

            //Deactivated user management dialog
            _userManagementViewModel.Deactivate();

            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            var eventAggregator = Container.Resolve<IEventAggregator>();
            // Undoes the subscription made in OnPrepare.
            eventAggregator.GetEvent<UserCreatedEvent>().Unsubscribe(OnUserCreated);

            //Release user management dialog
            _userManagementViewModel.Release();

            base.OnRelease();
        }

        private void PropagateUserManagementChange(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only SelectedUser changes rebuild the directory list, and only through the concrete
            // UserManagementViewModel; another implementation, or a null selection, leaves the
            // list as it was.
            if(e.PropertyName == "SelectedUser")
            {
                var viewModel = this._userManagementViewModel as UserManagementViewModel;
                if (viewModel != null && viewModel.SelectedUser != null)
                {
                    _currentUser = viewModel.SelectedUser.UserName;
                    // Reads the selected user's paths by pointing the settings at that user,
                    // rebuilding the list, then restoring the session user.
                    _userDirectorySetting.ChangeCurrentUser(_currentUser);
                    this.CreateDirectoryItems();
                    _userDirectorySetting.ChangeCurrentUser(_sessionController.CurrentSession.CurrentUser.UserName);
                }

            }

            //Refresh prompt credentials settings
            var controller = Container.Resolve<IRemoteStateMonitorController>();
            controller.UpdateUsersFromLocalUserManagement();
        }

        /// <summary>
        /// Edit a directory
        /// </summary>
        public RalsatraParameterCommand<DirectoryItem> EditDirectoryCommand
        {
            get { return _editDirectoryCommand; }
            private set { _editDirectoryCommand = value; }
        }

        private void OnEditDirectoryCommand(DirectoryItem item)
        {
            // The dialog is disposed when the using block ends, whether or not a folder was
            // picked.
            using (var folderBrowserDialog1 = new FolderBrowserDialog())
            {
                // The browser opens at the item's current path; cancelling leaves the item
                // unchanged.
                folderBrowserDialog1.SelectedPath = item.Directory;
                folderBrowserDialog1.ShowNewFolderButton = false;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    // This assignment is how an edit reaches DirectoryItemOnPropertyChanged and is
                    // saved for the shown user.
                    item.Directory =folderBrowserDialog1.SelectedPath;
                }
            } 
        }

       

        private void OnUserCreated(UserCreatedEventArgs eventArgs)
        {
            _userFolderManagementService.CreateDefault(eventArgs.UserName);
        }

        private void CreateLocalCommands()
        {
            // Runs from the constructor, so the command exists before any view binds to
            // EditDirectoryCommand.
            EditDirectoryCommand = new RalsatraParameterCommand<DirectoryItem>(this, OnEditDirectoryCommand);
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }
    }
}
