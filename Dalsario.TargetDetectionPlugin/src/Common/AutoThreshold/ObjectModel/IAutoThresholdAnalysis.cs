/*
 * Adds a read/write flag to the plugin analysis model that states whether an automatic threshold
 * is to be calculated for the analysis.
 */
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel
{
    public interface IAutoThresholdAnalysis : IPluginAnalysisBase
    {
        bool AutoThresholdShallBeCalculated { get; set; }

    }
}
