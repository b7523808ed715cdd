using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View that holds the results tables.
    /// </summary>
    public interface IResultsTablesContainerView : IView
    {
    }
}
