using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// View of the custom efficiency dialog.
    /// </summary>
    public interface ICustomEfficiencyView : IView
    {
    }
}
