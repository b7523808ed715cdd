using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The expander of the analysis parameters that edits the confidence limit of the selected target.
    /// </summary>
    public interface IConfidenceLimitExpanderViewModel : IViewModel
    {
    }
}
