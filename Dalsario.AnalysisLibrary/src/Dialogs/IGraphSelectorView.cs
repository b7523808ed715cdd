using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// The view of the graph selector: the chart of the selected curves with curve type, target,
    /// scale and threshold controls.
    /// </summary>
    public interface IGraphSelectorView : IView
    {
    }
}
