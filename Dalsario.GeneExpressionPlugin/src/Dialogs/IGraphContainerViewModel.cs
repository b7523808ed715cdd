using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View model that holds the plots.
    /// </summary>
    public interface IGraphContainerViewModel : IViewModel
    {
    }
}
