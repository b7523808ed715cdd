/*
 * Finds an automatic fluorescence threshold for one tube by scanning downward from a point partway
 * between the curve's minimum and maximum fluorescence. At each step it calculates the
 * quantification cycle for the current threshold on the normalized curve. It then fits a linear
 * regression of cycle against threshold over every point gathered so far. The scan stops when the
 * fit's R² drops to the configured limit or the threshold passes below the minimum. It returns the
 * threshold one step before the fit broke down, or else the lowest threshold tried.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Services
{
    public class AutoThresholdCalculationService : ServiceBase, IAutoThresholdCalculationService
    {
        private readonly IFluorescenceCurveService fluorescenceCurveService;
        private readonly IQuantificationCycleCalculationService quantificationCycleCalculationService;
        private readonly IConstantsService autoThresholdConstantsService;

        public AutoThresholdCalculationService(
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade loggerFacade,
            IConstantsService autoThresholdConstantsService,
            IFluorescenceCurveService fluorescenceCurveService,
            IQuantificationCycleCalculationService quantificationCycleCalculationService)
            : base(eventAggregator, loggerFacade)
        {
            this.autoThresholdConstantsService = autoThresholdConstantsService;
            this.fluorescenceCurveService = fluorescenceCurveService;
            this.quantificationCycleCalculationService = quantificationCycleCalculationService;
        }

        /// <summary>
        /// Start and step are fractions of the fluorescence range. With a minimum of 10, a maximum
        /// of 110, a 0.5 starting point and 0.01 granularity, the thresholds tried are 60, 59, 58
        /// and so on.
        /// </summary>
        public async Task<double?> CalculateAutoThresholdAsync(TargetTubeResult tubeResult, IPluginAnalysisBase analysis, Target target)
        {
            var leftThreshold = this.GetLeftThreshold(analysis, target);

            var maxFluorescence = this.fluorescenceCurveService.GetMaximumFluorescence(tubeResult);
            var minFluorescence = this.fluorescenceCurveService.GetMinimumFluorescence(tubeResult);

            var difference = Math.Abs(maxFluorescence - minFluorescence);
            var quantificationCycles = new List<double>();
            var thresholdValues = new List<double>();

            var firstThreshold = minFluorescence + (this.autoThresholdConstantsService.DefaultStartingPoint * difference);
            var threshold = firstThreshold;
            while (threshold >= minFluorescence)
            {
                // Each call is awaited before the threshold moves on, so the cycles are calculated
                // one after another.
                var quantificationCycleResult = await quantificationCycleCalculationService.CalculateQuantificationCycleAsync(
                                                    tubeResult.NormalizedFluorescenceCurve,
                                                    analysis.NormalizationSettings[target],
                                                    threshold,
                                                    leftThreshold);

                var quantificationCycle = quantificationCycleResult.QuantificationCycle;
                // The first list gets the threshold and the second gets the cycle, so the
                // regression fits the cycle against the threshold.
                quantificationCycles.Add(threshold);
                thresholdValues.Add(quantificationCycle);

                if (quantificationCycles.Count >= 2)
                {
                    var regressionLine = RegressionLineCalculator.LinearRegression(quantificationCycles, thresholdValues);

                    // A regression is fitted from two points on, but the stop test needs a third
                    // point, so the first two steps never end the scan.
                    if (quantificationCycles.Count > 2 && regressionLine.CoefficientOfDetermination <= this.autoThresholdConstantsService.DefaultRSquareLimit)
                    {
                        break;
                    }
                }

                // This is set only after the R² test passes, so a break leaves it holding the
                // previous threshold: if the fit fails at 57, the method returns 58.
                firstThreshold = threshold;
                threshold -= this.autoThresholdConstantsService.DefaultGranularity * difference;
            }

            return firstThreshold;
        }

        /// <summary>
        /// Uses the target's LeftThreshold when it is set, otherwise the normalization
        /// CropFromStart, otherwise 1.0. The result is passed unchanged to every cycle calculation
        /// in the scan.
        /// </summary>
        private double GetLeftThreshold(IPluginAnalysisBase analysis, Target target)
        {
            var result = 1.0;

            if (analysis.LeftThreshold[target] != null)
            {
                result = (double) analysis.LeftThreshold[target].Value;
            }
            else if (analysis.NormalizationSettings[target].CropFromStart != null)
            {
                result = analysis.NormalizationSettings[target].CropFromStart.Value;
            }

            return result;
        }
    }
}
