using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View of the gene expression plot.
    /// </summary>
    public interface IGeneExpressionPlotView : IView
    {
    }
}
