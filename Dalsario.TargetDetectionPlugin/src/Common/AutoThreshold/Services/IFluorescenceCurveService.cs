/*
 * Selects and trims fluorescence curves for threshold work. It builds a TargetResult for one
 * target from normalized tubes, reads the maximum over a whole target result or the maximum and
 * minimum of a single tube result, and removes curves that fall below a given boundary.
 */
using System.Collections.Generic;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.ObjectModel.Experiment;


namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Services
{
    public interface IFluorescenceCurveService
    {
        TargetResult GetSelectedFluorescenceCurvesFor(Target target, IList<INormalizedTube> normalizedTubes);

        double GetMaximumFluorescence(TargetResult targetResult);

        double GetMaximumFluorescence(TargetTubeResult targetTubeResult);

        double GetMinimumFluorescence(TargetTubeResult targetTubeResult);

        /// <summary>
        /// Returns void and takes the TargetResult itself, so curves below the boundary are removed
        /// from the passed object rather than returned as a new one.
        /// </summary>
        void RemoveCurvesBelow(double lowerBoundary, TargetResult targetResult);
    }
}
