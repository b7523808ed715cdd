/*
 * Adds one asynchronous operation to the extension contract, which copies analysis parameters from
 * a source target to a sequence of destination targets.
 */
using Dalsario.Common.AnalysisControllerExtensions;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalsario.Common.CopyAnalysisParameters.Extensions
{
    public interface ICopyAnalysisParametersACE : IAnalysisControllerExtensionBase
    {
        Task CopyAnalysisParameterAsync(Target sourceTarget, IEnumerable<Target> destinationTargets);
    }
}
