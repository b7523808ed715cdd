using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// The cycler management tab: registers, edits and removes cyclers.
    /// </summary>
    public interface ICyclerManagementViewModel : IViewModel
    {
    }
}
