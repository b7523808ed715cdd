using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View of the samples results table.
    /// </summary>
    public interface IGeneExpressionSamplesTableView : IView
    {
    }
}
