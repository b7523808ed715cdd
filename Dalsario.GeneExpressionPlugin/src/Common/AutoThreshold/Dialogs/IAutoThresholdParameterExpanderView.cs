using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Dialogs
{
    /// <summary>
    /// View of the auto threshold expander of the analysis parameters.
    /// </summary>
    public interface IAutoThresholdParameterExpanderView : IView
    {
    }
}
