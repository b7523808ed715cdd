/*
 * Finds an automatic threshold for one tube's normalized fluorescence curve by sweeping candidate
 * thresholds downward from a fraction of the curve's range and computing a quantification cycle at
 * each candidate. After every step it fits a linear regression of cycle against threshold over all
 * candidates so far, and it stops once the fit's R² drops to a configured limit. Curve extremes
 * come from the fluorescence curve service, the starting fraction, step size and R² limit from the
 * constants service, and the left bound from the analysis settings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Services
{
    public class AutoThresholdCalculationService : ServiceBase, IAutoThresholdCalculationService
    {
        private readonly IFluorescenceCurveService _fluorescenceCurveService;
        private readonly IQuantificationCycleCalculationService _quantificationCycleCalculationService;
        private readonly IConstantsService _constantsService;

        public AutoThresholdCalculationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade loggerFacade,
            IConstantsService autoThresholdConstantsService, IFluorescenceCurveService fluorescenceCurveService,
            IQuantificationCycleCalculationService quantificationCycleCalculationService)
            : base(eventAggregator, loggerFacade)
        {
            _constantsService = autoThresholdConstantsService;
            _fluorescenceCurveService = fluorescenceCurveService;
            _quantificationCycleCalculationService = quantificationCycleCalculationService;
        }

        public async Task<double?> CalculateAutoThresholdAsync(TargetTubeResult tubeResult,
            IPluginAnalysisBase analysis, Dalsario.ObjectModel.Experiment.Target target)
        {
            double leftThreshold = GetLeftThreshold(analysis, target);
            double maxRfu = _fluorescenceCurveService.GetMaximumFluorescence(tubeResult);
            double minRfu = _fluorescenceCurveService.GetMinimumFluorescence(tubeResult);
            // Abs keeps the range non-negative, and both the start and the step are scaled by it.
            double opticsRange = System.Math.Abs(maxRfu - minRfu);

            List<double> thresholds = new List<double>();
            List<double> quantificationCycles = new List<double>();
            // Example: min 100 and max 1100 give a range of 1000. With a starting point of 0.5 and
            // a granularity of 0.05, the candidates are 600, 550, 500 and so on down to 100. The
            // >= makes minRfu itself the last candidate.
            double autoThreshold = minRfu + _constantsService.DefaultStartingPoint * opticsRange;
            for (double newThreshold = autoThreshold; newThreshold >= minRfu; newThreshold -= _constantsService.DefaultGranularity * opticsRange)            
            {
                // Candidates are awaited one after another, because each step needs every earlier
                // cycle value for the regression.
                QuantificationCycleResult temp = await _quantificationCycleCalculationService.CalculateQuantificationCycleAsync(tubeResult.NormalizedFluorescenceCurve, analysis.NormalizationSettings[target], newThreshold, leftThreshold);

                thresholds.Add(newThreshold);
                quantificationCycles.Add(temp.QuantificationCycle);

                //do the regression analysis 
                if (thresholds.Count >= 2)
                {
                    var quantificationCyclesRegression = RegressionLineCalculator.LinearRegression(thresholds, quantificationCycles);
                    // The fit is recomputed over all points from the second one on, but the break
                    // is only considered from the third point. On a break, autoThreshold still
                    // holds the previous candidate, so the candidate that pushed R² down is not
                    // returned.
                    if (thresholds.Count > 2 && quantificationCyclesRegression.CoefficientOfDetermination <= _constantsService.DefaultRSquareLimit)
                    {
                        break;
                    }
                }

                autoThreshold = newThreshold;
            }
            // Never null on this path: it is either the candidate before the break or the lowest
            // candidate reached when the sweep runs out.
            return autoThreshold;
        }        

        private double GetLeftThreshold(IPluginAnalysisBase analysis, Dalsario.ObjectModel.Experiment.Target target)
        {
            // Priority is the analysis's left threshold for the target, then the normalization's
            // crop-from-start value, then 1.0. The result is passed to every quantification-cycle
            // call as its last argument.
            double leftThreshold = 1.0;
            if (analysis.LeftThreshold[target] != null)
            {
                leftThreshold = analysis.LeftThreshold[target].Value;
            }
            else if (analysis.NormalizationSettings[target].CropFromStart != null)
            {
                leftThreshold = analysis.NormalizationSettings[target].CropFromStart.Value;
            }
            return leftThreshold;
        }
    }
}
