using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view of the normalization regions of the selected target (<see cref="NormalizationRegionExpanderViewModel"/>).
    /// </summary>
    public interface INormalizationRegionExpanderView : IView
    {
    }
}
