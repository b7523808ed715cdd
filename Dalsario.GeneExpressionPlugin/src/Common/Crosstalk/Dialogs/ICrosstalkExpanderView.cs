using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    /// <summary>
    /// View of the crosstalk expander of the analysis parameters.
    /// </summary>
    public interface ICrosstalkExpanderView : IView
    {
    }
}
