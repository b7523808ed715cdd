/*
 * An analysis controller extension that computes a fluorescence threshold for one target
 * asynchronously; the result is nullable, so it can come back with no value.
 */
using System.Threading.Tasks;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Extensions
{
    public interface IAutoThresholdQuantificationACE : IAnalysisControllerExtensionBase
    {
        Task<double?> CalculateAutoThresholdAsync(Target target);
    }
}
