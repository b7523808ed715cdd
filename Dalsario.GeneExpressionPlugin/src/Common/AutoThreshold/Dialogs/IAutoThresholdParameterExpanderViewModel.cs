using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Dialogs
{
    /// <summary>
    /// View model of the auto threshold expander of the analysis parameters.
    /// </summary>
    public interface IAutoThresholdParameterExpanderViewModel : IViewModel
    {
    }
}
