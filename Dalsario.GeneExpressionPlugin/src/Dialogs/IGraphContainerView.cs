using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View that holds the plots.
    /// </summary>
    public interface IGraphContainerView : IView
    {
    }
}
