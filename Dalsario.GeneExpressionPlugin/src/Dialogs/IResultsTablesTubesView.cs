using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View of the tubes results table.
    /// </summary>
    public interface IResultsTablesTubesView : IView
    {
    }
}
