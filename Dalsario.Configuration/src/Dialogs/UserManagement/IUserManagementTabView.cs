using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Dialogs.UserManagement
{
    /// <summary>
    /// The view of the user management tab.
    /// </summary>
    public interface IUserManagementTabView : IView
    {
    }
}
