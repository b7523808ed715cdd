using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view of the confidence limit of the selected target (<see cref="ConfidenceLimitExpanderViewModel"/>).
    /// </summary>
    public interface IConfidenceLimitExpanderView : IView
    {
    }
}
