using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// The dialog view that edits one cycler registration.
    /// </summary>
    public interface IEditCyclerView : IView
    {
    }
}
