/*
 * Analysis controller extension that copies the parameters of one source target to a set of
 * destination targets as an asynchronous operation.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Extensions
{
    public interface ICopyAnalysisParametersACE : IAnalysisControllerExtensionBase
    {
        Task CopyAnalysisParameterAsync(Target sourceTarget, IEnumerable<Target> destinationTargets);
    }
}
