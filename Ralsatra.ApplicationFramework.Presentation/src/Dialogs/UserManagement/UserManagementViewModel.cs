using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Events;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Resources;
using static Ralsatra.ApplicationFramework.Presentation.Resources.Messages;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.MitavikAuth.Services;
using Ralsatra.ApplicationFramework.Presentation.Services;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
{
  /// <summary>
  /// Interaction logic for UserManagement View Model.
  /// </summary>
  public class UserManagementViewModel : ViewModelBase, IUserManagementViewModel
  {
    /// <summary>
    /// The user service, resolved in OnPrepare. Each reload reads users and roles through it, so it
    /// has to be set before the first load.
    /// </summary>
    private IUserManagementService retrieveAllUserNames;
    private bool userRefreshFetched;
    #region FIELDS

    private RalsatraObservableCollection<UserManagementTO> mitavikUsers;
    private UserManagementTO selectedUser;
    private bool showActivatedUserProfiles;
    private bool userListLoaded;
    private readonly IEventAggregator eventAggregator;
    private bool isActivated;

    #region Local Commands

    private RalsatraCommand newUserCommand;
    private RalsatraCommand editUserCommand;
    private RalsatraCommand deleteUserCommand;
    private RalsatraCommand refreshCommand;
    #endregion Local Commands

    #endregion FIELDS

    #region CTOR

    /// <summary>
    /// Initializes a new instance of the <see cref="UserManagementViewModel"/> class.
    /// </summary>
    /// <param name="container">The container</param>
    /// <param name="eventAggregator">The handle to the event aggregation service</param>
    public UserManagementViewModel(IUnityContainer container, IEventAggregator eventAggregator)
      : base(container)
    {
      // Starts true so the first load can run. While a load is running it is false, and any other
      // load request in that time is skipped.
      userRefreshFetched = true;
      this.eventAggregator = eventAggregator;

      CreateLocalCommands();

      UserManagementTOList = new RalsatraObservableCollection<UserManagementTO>();

      DisplayName = Labels.UserManagement_Manage_lbl;
    }

    #endregion CTOR

    #region METHODS

    /// <summary>
    /// Called when the View is activated.
    /// </summary>
    protected override void OnActivate()
    {
      base.OnActivate();
      // The list is fetched again on every activation, so changes made elsewhere show up.
      PopulateUserManagementTO(ShowActivatedUserProfiles);
    }

    /// <summary>
    /// Called when the view is about to be prepared.
    /// </summary>
    protected override void OnPrepare()
    {
      base.OnPrepare();

      //initialize can edit user compare to permission
      this.UserCanActivate = Container.Resolve<ISessionController>().CurrentUserHasPermission("User.Activate");
      retrieveAllUserNames = Container.Resolve<IUserManagementService>();
      // The field starts false, so this assignment goes through the setter and starts the first
      // load. It runs after the service is resolved on the line above.
      this.ShowActivatedUserProfiles = true;
    }
    #endregion METHODS

    #region Commands
    /// <summary>
    /// Gets the New User command.
    /// </summary>
    /// <value>The New User command.</value>
    public RalsatraCommand NewUserCommand
    {
      get { return newUserCommand; }
      private set { newUserCommand = value; }
    }

    /// <summary>
    /// Gets the Edit User command.
    /// </summary>
    /// <value>The Edit User command.</value>
    public RalsatraCommand EditUserCommand
    {
      get { return editUserCommand; }
      private set { editUserCommand = value; }
    }

    /// <summary>
    /// Gets the Delete User command.
    /// </summary>
    /// <value>The Delete User command.</value>
    public RalsatraCommand DeleteUserCommand
    {
      get { return deleteUserCommand; }
      private set { deleteUserCommand = value; }
    }

    /// <summary>
    /// Gets the Refresh command.
    /// </summary>
    /// <value>The Refresh command.</value>
    public RalsatraCommand RefreshCommand
    {
      get { return refreshCommand; }
      private set { refreshCommand = value; }
    }

    #endregion

    #region PROPERTIES

    /// <summary>
    /// Gets or sets a list of User Management.
    /// </summary>
    /// <value>A list of User Management.</value>
    public RalsatraObservableCollection<UserManagementTO> UserManagementTOList
    {
      get
      {
        return this.mitavikUsers;
      }
      private set
      {
        if (this.mitavikUsers != value)
        {
          this.mitavikUsers = value;
          OnPropertyChanged("UserManagementTOList");
        }
      }
    }//UserManagementTOList

    /// <summary>
    /// Gets or sets the selected User.
    /// </summary>
    /// <value>The selected User.</value>
    public UserManagementTO SelectedUser
    {
      get
      {
        return this.selectedUser;
      }
      set
      {
        if (this.selectedUser != value)
        {
          this.selectedUser = value;
          OnPropertyChanged("SelectedUser");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether to show ShowActivatedUserProfiles.
    /// </summary>
    /// <value>True is ShowActivatedUserProfiles; otherwise, false</value>
    public bool ShowActivatedUserProfiles
    {
      get
      {
        return showActivatedUserProfiles;
      }
      set
      {
        if (showActivatedUserProfiles != value)
        {
          showActivatedUserProfiles = value;
          OnPropertyChanged("ShowActivatedUserProfiles");
          // Changing the filter reloads the list at once, with the new value.
          PopulateUserManagementTO(ShowActivatedUserProfiles);
        }
      }
    }//Show Active User Only

    /// <summary>
    /// Gets or sets a value indicating whether UserRefreshFetched.
    /// </summary>
    /// <value>True is UserRefreshFetched; otherwise, false</value>
    public bool UserRefreshFetched
    {
      get
      {
        return userRefreshFetched;
      }
      private set
      {
        if (userRefreshFetched != value)
        {
          userRefreshFetched = value;
          OnPropertyChanged("UserRefreshFetched");
        }
      }
    }//UserRefreshFetched

    /// <summary>
    /// Gets or sets a value indicating whether UserList Loaded
    /// </summary>
    /// <value>True is User List Loaded; otherwise, false</value>
    public bool UserListLoaded
    {
      get
      {
        return this.userListLoaded;
      }
      private set
      {
        if (this.userListLoaded != value)
        {
          this.userListLoaded = value;
          OnPropertyChanged("UserListLoaded");
        }
      }
    }//UserListLoaded

    #endregion PROPERTIES

    #region User Management Methods

    /// <summary>
    /// Populates the UserManagementTO.
    /// </summary>
    private void PopulateUserManagementTO(bool activeUsersOnly)
    {
      // A request made while a load is still running is dropped, not queued.
      if (this.UserRefreshFetched == true)
      {
        Ralsatra.ApplicationFramework.Presentation.Utility.WaitCursorBlock waiter = new Utility.WaitCursorBlock();

        using (waiter)
        {
          // The spinner in the view stays visible until UserListLoaded becomes true at the end of
          // the task.
          this.UserListLoaded = false;
          this.UserRefreshFetched = false;
          UserManagementTOList.Clear();
          // The users are read on a pool thread, and the flags are reset inside the task. Until
          // the task finishes, every other reload request is ignored.
          var task = new Task(() =>
          {
            try
            {
            List<UserManagementTO> temp = new List<UserManagementTO>();
            foreach (MitavikAuth.Model.UserInfo userInfo in this.retrieveAllUserNames.AllUsers)
            {
              // Inactive accounts are skipped only when the active-only filter is on.
              if (activeUsersOnly && userInfo.IsActivated == false)
              {
                continue;
              }

              UserManagementTO userTO = new UserManagementTO
              {
                UserName = userInfo.UserName,
                FirstName = userInfo.FirstName,
                LastName = userInfo.LastName,
                LastModified = userInfo.LastModified,
                IsActivated = userInfo.IsActivated,
                Email = userInfo.Email
              };


              // Every known role becomes one entry, flagged when the user has it. For example,
              // with roles Admin and Viewer and a user holding only Viewer, the entries are Admin
              // false and Viewer true, and FormattedRoles is "Viewer".
              IEnumerable<string> availableRoles = this.retrieveAllUserNames.AllRoles;

              //get the user roles
              var roles = new List<string>(this.retrieveAllUserNames.GetRoles(userInfo.UserName));


              //add the user roles to the list of the available roles specific to the user
              foreach (UserRolesInfo userRoles in availableRoles.Select(role => new UserRolesInfo { UserRoleName = role, IsUserRoleSelected = roles.Contains(role) }))
              {
                userTO.AvailableUserRoles.Add(userRoles);
              }//foreach

              userTO.FormattedRoles = string.Join(", ", roles);
              temp.Add(userTO);

            }//foreach
            // The whole collection is replaced in one step instead of filled item by item, so the
            // view gets a single property change.
            UserManagementTOList = new RalsatraObservableCollection<UserManagementTO>(temp);
            }
            finally
            {
              UserListLoaded = true;
              this.UserRefreshFetched = true;
            }
          });
          task.ContinueWith(t => { var observed = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
          task.Start();
        }
      }
    }// PopulateUserManagementTO

    /// <summary>
    /// Called on the refresh command.
    /// </summary>
    /// <param name="empty">The empty command argument.</param>
    private void OnRefreshCommand(EmptyCommandArgument empty)
    {
      PopulateUserManagementTO(ShowActivatedUserProfiles);
    }// OnRefreshCommand

    /// <summary>
    /// Called to determine whether the OnRefreshCommand's execution is allowed.
    /// See also <see cref="CreateLocalCommands"/> for more information about registered can execute method.
    /// </summary>
    /// <param name="empty">The empty command argument.</param>
    /// <returns>True if command is enabled otherwise False.</returns>
    private bool OnRefreshCommandCanExecute(EmptyCommandArgument empty)
    {
      return true;
    }// OnRefreshCommandCanExecute

    /// <summary>
    /// Called on the new user command.
    /// </summary>
    /// <param name="obj">The empty command argument.</param>
    private void OnNewUserCommand(EmptyCommandArgument obj)
    {
      IEditUserViewModel editDialogViewModel = Container.Resolve<IEditUserViewModel>();
      UserManagementTO newUserTransferObject = new UserManagementTO();
      // A new user is offered every role, with none selected.
      foreach (string role in this.retrieveAllUserNames.AllRoles)
      {
        //add the user roles to the list of the available roles specific for this user
        UserRolesInfo mitavikUserRoles = new UserRolesInfo
        {
          UserRoleName = role
        };//UserRolesTO

        newUserTransferObject.AvailableUserRoles.Add(mitavikUserRoles);
      }
      // New accounts start activated, and this value is passed to the dialog as the initial state.
      newUserTransferObject.IsActivated = true;
      if (editDialogViewModel.ShowDialog(newUserTransferObject, newUserTransferObject.IsActivated, true) != MessageBoxResult.OK)
      {
        return;
      }
      // The event is published only after OK. It takes the name from the dialog view model and the
      // activation flag from the transfer object.
      this.eventAggregator.GetEvent<UserCreatedEvent>().Publish(new UserCreatedEventArgs(editDialogViewModel.UserName,newUserTransferObject.IsActivated));
      PopulateUserManagementTO(ShowActivatedUserProfiles);
    }// OnNewUserCommand

    /// <summary>
    /// Called to determine whether the OnNewUserCommand's execution is allowed.
    /// See also <see cref="CreateLocalCommands"/> for more information about registered can execute method.
    /// </summary>
    /// <param name="obj">The onjecjt run as parameter</param>
    /// <returns>True if the command is enabled, otherwise false.</returns>
    private static bool OnNewUserCommandCanExecute(EmptyCommandArgument obj)
    {
      return true;
    }//OnNewUserCommandCanExecute()

    /// <summary>
    /// Called on the edit user command.
    /// </summary>
    /// <param name="obj">The empty command argument.</param>
    private void OnEditUserCommand(EmptyCommandArgument obj)
    {
      IEditUserViewModel editDialogViewModel = Container.Resolve<IEditUserViewModel>();
      // With nothing selected, isActivated keeps the value from the last edit.
      if(SelectedUser!=null)
        this.isActivated = SelectedUser.IsActivated;

      editDialogViewModel.ShowDialog(this.SelectedUser, this.isActivated, false);
      // The list is reloaded whatever the dialog returned.
      PopulateUserManagementTO(ShowActivatedUserProfiles);
    }// OnEditUserCommand

    /// <summary>
    /// Called to determine whether the OnEditUserCommand's execution is allowed.
    /// See also <see cref="CreateLocalCommands"/> for more information about registered can execute method.
    /// </summary>
    /// <param name="obj">The empty command argument.</param>
    /// <returns>True if command is enabled otherwise False.</returns>
    private static bool OnEditUserCommandCanExecute(EmptyCommandArgument obj)
    {
      return true;
    }// OnEditUserCommandCanExecute

    /// <summary>
    /// Called on the delete user command.
    /// </summary>
    /// <param name="obj">The empty command argument.</param>
    private void OnDeleteUserCommand(EmptyCommandArgument obj)
    {
      if (this.SelectedUser == null)
        return;
      // The current user may not delete their own account. The check is an exact string match on
      // the user name.
      if(Container.Resolve<ISessionController>().CurrentSession.CurrentUser.UserName.Equals(this.SelectedUser.UserName))
      {
        Container.Resolve<IInformationDialogViewModel>().ShowInformation(
          new RalsatraMessage(MessageKeys.UserManagement_DeleteFailed_msg),Labels.Information_lbl);
        return;
      }
      // The account is deleted only on OK, but the list is reloaded in every case.
      if (this.Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(
                 new RalsatraMessage(MessageKeys.UserManagement_DeleteConfirmation_msg),Labels.Confirmation_lbl)==MessageBoxResult.OK)
        retrieveAllUserNames.DeleteAccount(SelectedUser.UserName); 
      PopulateUserManagementTO(ShowActivatedUserProfiles);
    }// OnDeleteUserCommand

    /// <summary>
    /// Called to determine whether the OnDeleteUserCommand's execution is allowed.
    /// See also <see cref="CreateLocalCommands"/> for more information about registered can execute method.
    /// </summary>
    /// <param name="obj">The empty command argument.</param>
    /// <returns>True if command is enabled otherwise False.</returns>
    private bool OnDeleteUserCommandCanExecute(EmptyCommandArgument obj)
    {
      // Delete is the only command whose availability depends on a permission. New, edit and
      // refresh are always enabled.
      return Container.Resolve<IPermissionProvider>().CurrentUserHasPermission();
    }// OnDeleteUserCommandCanExecute

    /// <summary>
    /// Registers corresponding action methods and checks for each command when to enable/disable a specific command.
    /// </summary>
    private void CreateLocalCommands()
    {
      // This runs in the constructor, so the commands exist before any view binds to them.
      NewUserCommand = new RalsatraCommand(this, OnNewUserCommand, OnNewUserCommandCanExecute);
      EditUserCommand = new RalsatraCommand(this, OnEditUserCommand, OnEditUserCommandCanExecute);
      DeleteUserCommand = new RalsatraCommand(this, OnDeleteUserCommand, OnDeleteUserCommandCanExecute);
      RefreshCommand = new RalsatraCommand(this, OnRefreshCommand, OnRefreshCommandCanExecute);
    }// CreateLocalCommands
    #endregion User Management Methods

    #region VIEWMODELBASE OVERRIDE METHODS

    /// <summary>
    /// Reevaluates the can execute status for all commands that are already discovered. Useful, when a user has logged in/out and the underlying permission has changed.
    /// </summary>
    protected override void ReevaluateCommandsCanExecute()
    {
      base.ReevaluateCommandsCanExecute();
    }

    #endregion
  }//class UserManagementViewModel
}//namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
