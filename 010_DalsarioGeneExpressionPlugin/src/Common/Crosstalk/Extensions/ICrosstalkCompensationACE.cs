using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Extensions
{
    /// <summary>
    /// Controller extension that compensates crosstalk.
    /// </summary>
    public interface ICrosstalkCompensationACE : IAnalysisControllerExtensionBase
    {
    }
}
