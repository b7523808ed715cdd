using System.Collections.Generic;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Microsoft.Practices.Composite.Events;
using Dalsario.ObjectModel.Experiment;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.ObjectModel;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Services
{
    public class FluorescenceCurveService : ServiceBase, IFluorescenceCurveService
    {
        #region Constructors
        /// <summary>
        /// 	Initializes a new instance of the <see cref="FluorescenceCurveService"/> class.
        /// </summary>
        /// <param name = "eventAggregator">The event aggregator.</param>
        /// <param name = "logger">The logger.</param>
        public FluorescenceCurveService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
            
        }

        #endregion

        #region Methods

        #region Implementation of IFluorescenceCurveService

        /// <summary>
        ///     Gets the tube results for the specified target.
        /// </summary>
        /// 
        /// <param name="target"></param>
        /// <param name="normalizedTubes"></param>
        /// 
        /// <returns>The tube results for the specified target.</returns>
        public TargetResult GetSelectedFluorescenceCurvesFor(Target target, IList<INormalizedTube> normalizedTubes)
        {
            // The list is created here so that later removal and aggregation always work on a
            // non-null list.
            var targetResult = new TargetResult
                                   {
                                       Target = target,
                                       TubeResults = new List<TargetTubeResult>()
                                   };
            // Only tubes that carry a curve for this target and are selected are taken, so the
            // result can hold no tube results at all; callers of the max/min methods must handle
            // that.
            foreach (var tube in normalizedTubes.Where(t => t.TargetAndNormCurves.ContainsKey(target) && t.Tube.IsSelected))
            {
                // Each tube result references the tube's own curve object for the target, so later
                // changes to that curve show up here too.
                targetResult.TubeResults.Add(new TargetTubeResult
                                                 {
                                                     NormalizedFluorescenceCurve = tube.TargetAndNormCurves[target],
                                                     Tube = tube.Tube
                                                 });
            }
            return targetResult;
        }

        /// <summary>
        ///     Gets the maximum fluorescence.
        /// </summary>
        /// 
        /// <param name="targetResult">The target result.</param>
        /// 
        /// <returns>The maximum   fluorescence.</returns>
        public double GetMaximumFluorescence(TargetResult targetResult)
        {
            // Max over an empty sequence of doubles throws InvalidOperationException, so this
            // needs at least one tube result, for example after every curve was removed as too
            // weak.
            return targetResult.TubeResults.Select(GetMaximumFluorescence).Max();
        }

        #endregion

        #region Implementation of IResultCalculationService

        /// <summary>
        ///     Gets the maximum fluorescence.
        /// </summary>
        /// 
        /// <param name="targetTubeResult">The target tube result.</param>
        /// 
        /// <returns>The maximum   fluorescence.</returns>
        public double GetMaximumFluorescence(TargetTubeResult targetTubeResult)
        {
            // Enumerable.Max and Min throw on an empty data list; curves reaching here are
            // expected to have at least one point.
            return targetTubeResult.NormalizedFluorescenceCurve.Data.Max();
        }

        /// <summary>
        ///     Gets the minimum fluorescence.
        /// </summary>
        /// 
        /// <param name="targetTubeResult">The target tube result.</param>
        /// 
        /// <returns>The minimum   fluorescence.</returns>
        public double GetMinimumFluorescence(TargetTubeResult targetTubeResult)
        {
            return targetTubeResult.NormalizedFluorescenceCurve.Data.Min();
        }

        /// <summary>
        ///     Removes all tube results with a maximum fluorescence value below the <paramref name="lowerBoundary"/>.
        /// </summary>
        /// <param name="lowerBoundary"></param>
        /// <param name="targetResult"></param>
        public void RemoveCurvesBelow(double lowerBoundary, TargetResult targetResult)
        {
            // Delete curves with no max value above threshold
            foreach (var tubeResult in targetResult.TubeResults.ToList().Where(tubeResult => GetMaximumFluorescence(tubeResult) < lowerBoundary))
            {
                // The loop enumerates a ToList snapshot, so removing from the live list does not
                // invalidate the enumeration. A curve whose maximum equals the boundary is kept.
                targetResult.TubeResults.Remove(tubeResult);
            }
        }

        #endregion

        #endregion
       
    }
}
