using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View of the groups results table.
    /// </summary>
    public interface IGeneExpressionGroupsTableView : IView
    {
    }
}
