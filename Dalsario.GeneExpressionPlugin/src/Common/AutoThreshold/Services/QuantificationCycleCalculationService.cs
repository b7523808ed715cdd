/*
 * Finds the fractional cycle at which an interpolated fluorescence curve last rises through a
 * given threshold. The raw data is checked and cubic-interpolated.
 * GetLastIntersectionWithThresholdAsync then steps down from the last cycle to locate the crossing
 * roughly, and a bisection between that cycle and the last cycle refines it. The refined cycle is
 * shifted back by the crop offset and flagged as not found if it lies at or before the
 * ignore-first cycle or below the search boundary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Exceptions;
using static Dalsario.AnalysisLibrary.Resources.Errors;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
using Dalsario.GeneExpressionPlugin.Common.Extensions;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Services
{
    public class QuantificationCycleCalculationService : ServiceBase, IQuantificationCycleCalculationService
    {
        #region Constructors
        /// <summary>
        /// 	Initializes a new instance of the <see cref="QuantificationCycleCalculationService"/> class.
        /// </summary>
        /// <param name = "eventAggregator">The event aggregator.</param>
        /// <param name = "logger">The logger.</param>
        public QuantificationCycleCalculationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
        }

        #endregion

        #region Methods

        #region Implementation of IQuantificationCycleCalculationService

        /// <summary>
        /// 	Calculates the quantification cycle.
        /// </summary> 
        /// <param name = "curve">Fluorescence curve.</param>
        /// <param name = "normalizationSettings">Normalization settings.</param>
        /// <param name = "fluorescenceThreshold">The fluorescence threshold.</param>
        /// <param name = "leftThreshold">The left threshold.</param>
        /// <returns>
        /// The quantification cycle result.
        /// </returns>
        public async Task<QuantificationCycleResult> CalculateQuantificationCycleAsync(FluorescenceCurve curve, NormalizationSettings normalizationSettings, double fluorescenceThreshold, double leftThreshold)
        {
            // Throws before any interpolation when the curve is null, its data is null or it has
            // no points.
            CheckCalculationPreconditions(curve);
            // The value 4 matches the precision passed to every ItemInterpolation call below, both
            // in this method and through IsCycleAboveThreshold.
            var fluorescencePoints = GetInterpolatedCurve(curve, 4);
            // With cropping enabled, the left threshold is moved into the cropped curve's
            // numbering: leftThreshold 10 with CropFromStart 3 gives 10 - 3 + 1 = 8. A null
            // CropFromStart counts as 0, which gives leftThreshold + 1.
            var curveLowerBoundary = normalizationSettings.AreCropCycleOptionsEnabled ? leftThreshold - normalizationSettings.CropFromStart.GetValueOrDefault() + 1 : leftThreshold;
            // Cycle numbering starts at 1, so the search never starts below it.
            var lower = Math.Max(1, curveLowerBoundary);
            double quantificationCycle = double.NaN;
            // The search ends at the count of raw data points, which is the last cycle, not the
            // length of the interpolated list.
            double upper = curve.Data.Count;
            var precision = 4d;

            // This returns 0 when the last cycle is not above the threshold. Because lower is at
            // least 1, that case always takes the no-result branch below.
            int lastItemCrossingThreshold = await GetLastIntersectionWithThresholdAsync(fluorescencePoints, fluorescenceThreshold, lower, upper, 4);
            var quantificationCycleResult = new QuantificationCycleResult();
            // This is also reached when the downward scan passed lower without dropping to the
            // threshold, because the floor of that stopping value is below lower.
            if (lastItemCrossingThreshold < lower)
            {
                quantificationCycleResult.NoQuantificationCycleFound = true;
                return quantificationCycleResult;
            }

            // The bisection bracket now runs from the integer cycle near the last crossing to the
            // last cycle, which is known to be above the threshold.
            lower = lastItemCrossingThreshold;
            var acceptableThresholdFound = false;
            // The threshold and both sampled values are rounded to 5 decimals, so an exact match
            // against double.Epsilon, the smallest positive double, can actually occur.
            var correctedThreshold = Math.Round(fluorescenceThreshold, 5);

            do
            {
                quantificationCycle = (lower + upper) / 2;

                var pointAtQuantificationCycle = CommonCalculator.ItemInterpolation(fluorescencePoints, quantificationCycle, precision);
                var pointAtLowerCycle = CommonCalculator.ItemInterpolation(fluorescencePoints, lower, precision);
                
                pointAtQuantificationCycle = Math.Round(pointAtQuantificationCycle, 5);
                pointAtLowerCycle = Math.Round(pointAtLowerCycle, 5);

                // If the midpoint lies on the other side of the threshold from lower, the crossing
                // is in the lower half; otherwise it is in the upper half.
                if (Math.Sign(pointAtQuantificationCycle - correctedThreshold) != Math.Sign(pointAtLowerCycle - correctedThreshold))
                {
                    upper = quantificationCycle;
                }
                else
                {
                    lower = quantificationCycle;
                }

                // The loop stops early only on an exact rounded match at or after the search
                // boundary. Otherwise it runs until lower and upper become the same value, and the
                // result stays not found.
                if (Math.Abs(pointAtQuantificationCycle - correctedThreshold) < double.Epsilon && quantificationCycle >= curveLowerBoundary)
                {
                    acceptableThresholdFound = true;
                    break;
                }
            } while (!(Math.Abs(lower - upper) < double.Epsilon));

            // Quantification cycle not found
            quantificationCycleResult.NoQuantificationCycleFound = !acceptableThresholdFound;
            if (acceptableThresholdFound)
            {
                // This undoes the earlier crop shift so the cycle is back in uncropped numbering:
                // a midpoint of 20.5 with CropFromStart 3 gives 20.5 + 2 = 22.5.
                var cropFromStart = normalizationSettings.AreCropCycleOptionsEnabled ? quantificationCycle + (normalizationSettings.CropFromStart.GetValueOrDefault() - 1) : quantificationCycle;

                // With ignore-first normalization, a cycle at or before the start-normalization
                // cycle is flagged as not found instead of being reported.
                if (normalizationSettings.UseIgnoreFirst && normalizationSettings.StartNormalizationFromCycle != null)
                {
                    if (cropFromStart > normalizationSettings.StartNormalizationFromCycle && normalizationSettings.StartNormalizationFromCycle != null)
                        quantificationCycleResult.QuantificationCycle = cropFromStart;
                    else
                        quantificationCycleResult.NoQuantificationCycleFound = true; // do not show ND values after normalization with ignore first        
                }
                else quantificationCycleResult.QuantificationCycle = cropFromStart;

                // Only the flag changes here; QuantificationCycle may already hold a value that is
                // then kept.
                if (cropFromStart < curveLowerBoundary)
                    quantificationCycleResult.NoQuantificationCycleFound = true; // do not show ND values after normalization with ignore first        
            }
            return quantificationCycleResult;
        }

        /// <summary>
        /// 	Gets the last cycle at which the points are still above the threshold, searching downwards from the upper cycle.
        /// </summary>
        /// <param name = "points">The points.</param>
        /// <param name = "threshold">The threshold.</param>
        /// <param name = "leftThreshold">The left threshold.</param>
        /// <param name = "upper">rightThreshold.</param>
        /// <param name = "precision">The precision.</param>
        /// <returns>
        /// 	The cycle found, or 0 if the point at the upper cycle is not above the threshold.
        /// </returns>
        private async Task<int> GetLastIntersectionWithThresholdAsync(IList<double> points, double threshold, double leftThreshold, double upper, double precision)
        {
            // If the last cycle is not above the threshold, there is no crossing to search for.
            if (!IsCycleAboveThreshold(points, upper, precision, threshold))
            {
                return 0;
            }

            // The scan runs on the thread pool. The lambda writes to the captured upper parameter,
            // so the floor taken after the await sees where the scan stopped.
            await Task.Run(() =>
            {
                // The scan steps down by 0.1 until it reaches the first cycle that is not above
                // the threshold, or until it passes leftThreshold. For example, stopping near 23.7
                // returns 23.
                while (upper >= leftThreshold)
                {
                    if (!IsCycleAboveThreshold(points, upper, precision, threshold))
                    {
                        return;
                    }

                    upper -= 0.1;
                }
            });
            return Convert.ToInt32(Math.Floor(upper));
        }

        private bool IsCycleAboveThreshold(IList<double> points, double cycle, double precision, double threshold)
        {
            var cyclePoint = CommonCalculator.ItemInterpolation(points, cycle, precision);
            // The test is strictly above: a point exactly at the threshold counts as not above.
            var result = Math.Sign(cyclePoint - threshold) == 1;
            return result;
        }

        /// <summary>
        /// A null curve, null data and empty data each raise a different exception type.
        /// </summary>
        private void CheckCalculationPreconditions(FluorescenceCurve curve)
        {
            if (curve == null)
            {
                throw new ArgumentNullException("curve");
            }

            if (curve.Data == null)
            {
                throw new ArgumentException("curve.Data");
            }

            if (curve.Data.Count == 0)
            {
                throw new AnalysisException();
            }
        }

        #endregion

        /// <summary>
        /// Throws an AnalysisException carrying the invalid-curve message when cubic interpolation
        /// yields no points.
        /// </summary>
        private List<double> GetInterpolatedCurve(FluorescenceCurve curve, int precision)
        {
            var result = CommonCalculator.CubicInterpolation(curve.Data, precision).ToList();

            if (result == null || !result.Any())
            {
                throw new AnalysisException(new RalsatraMessage(MessageKeys.QuantificationCycleCalculation_CurveInvalid));
            }

            return result;
        }

        #endregion
    }
}
