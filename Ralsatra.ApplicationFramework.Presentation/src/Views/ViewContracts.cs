namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.Environments;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>View of the stock modal dialogs (confirmation, error, information, warning).</summary>
    public interface IBasicModalDialogView : IView
    {
    }

    /// <summary>View of the stock non-modal error dialog.</summary>
    public interface IBasicNonModalDialogView : IView
    {
    }

    /// <summary>View of the default environment preview.</summary>
    public interface IDefaultEnvironmentPreviewView : IView
    {
    }

    /// <summary>View of the unsaved data dialog.</summary>
    public interface IUnsavedDataView : IView
    {
    }

    /// <summary>The default environment preview, showing the icon of its environment.</summary>
    public interface IDefaultEnvironmentPreviewViewModel : IEnvironmentPreviewViewModel
    {
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>View of the create new folder dialog.</summary>
    public interface ICreateNewFolderDialogView : IView
    {
    }

    /// <summary>View of the open file dialog.</summary>
    public interface IOpenFileDialogView : IView
    {
    }

    /// <summary>View of the save file dialog.</summary>
    public interface ISaveFileDialogView : IView
    {
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>View of the busy dialog.</summary>
    public interface IBusyDialogView : IView
    {
    }

    /// <summary>View of the progress dialog.</summary>
    public interface IProgressDialogView : IView
    {
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>View of the deactivated user dialog.</summary>
    public interface IDeactivatedUserDialogView : IView
    {
    }

    /// <summary>View of the locked session dialog.</summary>
    public interface ILockedSessionDialogView : IView
    {
    }

    /// <summary>View of the new session dialog.</summary>
    public interface INewSessionDialogView : IView
    {
    }

    /// <summary>The dialog shown while the session is locked.</summary>
    public interface ILockedSessionDialogViewModel : INonModalDialog
    {
    }

    /// <summary>A dialog in which the user signs in.</summary>
    public interface ILoginViewModelBase : IAuthenticationDialogViewModel
    {
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>View of the edit user dialog.</summary>
    public interface IEditUserView : IView
    {
    }

    /// <summary>View of the user management.</summary>
    public interface IUserManagementView : IView
    {
    }

    /// <summary>The user management: the list of users with their roles.</summary>
    public interface IUserManagementViewModel : IViewModel
    {
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard
{
    /// <summary>A page that belongs to the wizard from its start.</summary>
    public interface IFixedPageViewModel : IWizardPageViewModel
    {
    }

    /// <summary>A page that is added to or removed from the wizard while it runs.</summary>
    public interface IFlexiblePageViewModel : IWizardPageViewModel
    {
    }
}
