using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View of the gene expression expander of the analysis parameters.
    /// </summary>
    public interface IGeneExpressionExpanderView : IView
    {
    }
}
