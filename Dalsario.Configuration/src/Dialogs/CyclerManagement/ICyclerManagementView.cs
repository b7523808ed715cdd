using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// The view listing the registered cyclers.
    /// </summary>
    public interface ICyclerManagementView : IView
    {
    }
}
