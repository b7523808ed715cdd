using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View of the details part of the analysis screen.
    /// </summary>
    public interface IAnalysisDetailsView : IView
    {
    }
}
