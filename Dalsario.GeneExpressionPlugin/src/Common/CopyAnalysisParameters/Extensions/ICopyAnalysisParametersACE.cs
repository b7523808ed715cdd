using System.Collections.Generic;
using System.Threading.Tasks;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Extensions
{
    /// <summary>
    /// Controller extension that copies analysis parameters between targets.
    /// </summary>
    public interface ICopyAnalysisParametersACE : IAnalysisControllerExtensionBase
    {
        Task CopyAnalysisParameterAsync(Target sourceTarget, IEnumerable<Target> destinationTargets);
    }
}
