using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Extensions
{
    /// <summary>
    /// Controller extension that copies analysis parameters between targets.
    /// </summary>
    public interface ICopyAnalysisParametersACE : IAnalysisControllerExtensionBase
    {
    }
}
