using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View model that holds the results tables.
    /// </summary>
    public interface IResultsTablesContainerViewModel : IViewModel
    {
    }
}
