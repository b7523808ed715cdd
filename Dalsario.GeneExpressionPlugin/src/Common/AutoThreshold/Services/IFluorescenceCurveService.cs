using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.PluginInterface.Interfaces;
using System.Collections.Generic;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Services
{
    /// <summary>
    /// Reads the fluorescence curves the auto threshold works on.
    /// </summary>
    public interface IFluorescenceCurveService
    {
        /// <summary>
        /// Gets the highest fluorescence of the curves of <paramref name="targetResult"/>.
        /// </summary>
        double GetMaximumFluorescence(TargetResult targetResult);

        /// <summary>
        /// Gets the highest fluorescence of the curve of <paramref name="targetTubeResult"/>.
        /// </summary>
        double GetMaximumFluorescence(TargetTubeResult targetTubeResult);

        /// <summary>
        /// Gets the lowest fluorescence of the curve of <paramref name="targetTubeResult"/>.
        /// </summary>
        double GetMinimumFluorescence(TargetTubeResult targetTubeResult);

        /// <summary>
        /// Gets the normalized curves of the selected tubes of <paramref name="target"/>.
        /// </summary>
        TargetResult GetSelectedFluorescenceCurvesFor(Target target, IList<INormalizedTube> normalizedTubes);

        /// <summary>
        /// Removes the curves whose maximum stays below <paramref name="lowerBoundary"/>.
        /// </summary>
        void RemoveCurvesBelow(double lowerBoundary, TargetResult targetResult);
    }
}
