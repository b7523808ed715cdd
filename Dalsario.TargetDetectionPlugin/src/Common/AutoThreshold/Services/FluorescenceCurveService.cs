/*
 * Groups normalized tube curves by target and reports fluorescence extremes over them.
 * GetSelectedFluorescenceCurvesFor builds a TargetResult with one entry per selected tube that has
 * a curve for the target. The minimum and maximum methods read a curve's data points, and
 * RemoveCurvesBelow prunes such a result in place by each tube's peak value.
 */
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Services
{
    public class FluorescenceCurveService : ServiceBase, IFluorescenceCurveService
    {
        public FluorescenceCurveService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        public TargetResult GetSelectedFluorescenceCurvesFor(Dalsario.ObjectModel.Experiment.Target target, System.Collections.Generic.IList<INormalizedTube> normalizedTubes)
        {
            TargetResult targetAutoThreshold = new TargetResult
            {
                Target = target,
                TubeResults = new System.Collections.Generic.List<TargetTubeResult>()                
            };
            
            // Tubes that are not selected or that lack a curve for the target are skipped. With no
            // match, the result holds an empty list rather than null.
            foreach (INormalizedTube normalizedTube in normalizedTubes
                .Where(t => t.TargetAndNormCurves.ContainsKey(target) && t.Tube.IsSelected))            
            {
                targetAutoThreshold.TubeResults.Add(new TargetTubeResult
                {
                    NormalizedFluorescenceCurve = normalizedTube.TargetAndNormCurves[target],
                    Tube = normalizedTube.Tube
                });
            }
            return targetAutoThreshold;
        }

        public double GetMaximumFluorescence(TargetResult targetResult)
        {
            // Takes the largest of the per-tube peaks. Enumerable.Max throws on an empty
            // TubeResults list.
            return targetResult.TubeResults.Select(GetMaximumFluorescence).Max();
        }

        public double GetMaximumFluorescence(TargetTubeResult targetTubeResult)
        {            
            return targetTubeResult.NormalizedFluorescenceCurve.Data.Max();
        }

        public double GetMinimumFluorescence(TargetTubeResult targetTubeResult)
        {
            return targetTubeResult.NormalizedFluorescenceCurve.Data.Min();
        }

        public void RemoveCurvesBelow(double lowerBoundary, TargetResult targetResult)
        {
            // ToList copies the list so that removing from TubeResults does not disturb the
            // enumeration. The comparison is strict, so with a boundary of 50 and peaks of 40, 50
            // and 80, only the tube peaking at 40 is removed.
            foreach (TargetTubeResult tubeResult in targetResult.TubeResults.ToList().Where(tubeResult => GetMaximumFluorescence(tubeResult) < lowerBoundary))
            {
                targetResult.TubeResults.Remove(tubeResult);
            }
        }
    }

}
