using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View of the drawer of the analysis screen.
    /// </summary>
    public interface IAnalysisScreenDrawerView : IView
    {
    }
}
