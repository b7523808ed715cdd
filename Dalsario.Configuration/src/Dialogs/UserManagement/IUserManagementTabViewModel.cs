using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Dialogs.UserManagement
{
    /// <summary>
    /// The user management tab: the users' folders and the user management dialog.
    /// </summary>
    public interface IUserManagementTabViewModel : IViewModel
    {
    }
}
