using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View of the analysis page (the page of the experiment wizard that shows an analysis).
    /// </summary>
    public interface IAnalysisView : IView
    {
    }
}
