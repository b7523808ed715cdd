using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Exceptions;
using Dalsario.ObjectModel.Experiment;
using static Dalsario.AnalysisLibrary.Resources.Errors;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility
{
    /// <summary>
    /// Calculations regarding the Cycle Threshold
    /// </summary>
    public static class QuantificationCycleCalculator
    {
        /// <summary>
        /// Calculates the cycle threshold for the given fluorescence curve.
        /// </summary>
        /// <param name="curve">The fluorescence curve.</param>
        /// <param name="normalizationSettings">The normalization settings.</param>
        /// <param name="fluorescenceThreshold">The fluorescence threshold.</param>
        /// <param name="leftThreshold">The left threshold.</param>
        /// <returns></returns>
        public static async Task<QuantificationCycleResult> Calculate(FluorescenceCurve curve, NormalizationSettings normalizationSettings, double fluorescenceThreshold, double leftThreshold)
        {
            if (curve == null)
                throw new ArgumentNullException("curve");
            if (curve.Data == null)
                throw new ArgumentException("curve");

            if (curve.Data.Count == 0)
                throw new AnalysisException();

            // will contain the results
            var quantificationCycleResult = new QuantificationCycleResult();

            // get interpolated data from the curve
            var fluorescenceData = CommonCalculator.CubicInterpolation(curve.Data, 4).ToList();

            // check the conversion result
            if (fluorescenceData == null || !fluorescenceData.Any())
                throw new AnalysisException(new RalsatraMessage(MessageKeys.QuantificationCycleCalculation_CurveInvalid));
            
            // calculate lower bound
            var lowerBound = normalizationSettings.AreCropCycleOptionsEnabled
                ? (leftThreshold - normalizationSettings.CropFromStart.GetValueOrDefault()) + 1
                : leftThreshold;
            // The search interval is never allowed to start before position 1, even when cropping
            // pushes lowerBound lower.
            var downerbound = Math.Max(1, lowerBound);

            // calculate upper bound
            var upperBound = double.NaN;
            // The right end of the search is the raw cycle count.
            double upperBoundPhysical = curve.Data.Count;
            
            // check for multiple intersections
            var numberOfIntersections = await CountIntersectionsWithThreshold(fluorescenceData, fluorescenceThreshold, downerbound, upperBoundPhysical, 4);
            // A unique cycle needs exactly one crossing; with none or several, no bisection is
            // run.
            switch (numberOfIntersections)
            {
                // there was no fluorescence above threshold
                case 0:
                    quantificationCycleResult.NoQuantificationCycleFound = true;
                    return quantificationCycleResult;

                // we should not have multiple intersections. No solution possible
                default:
                    if (numberOfIntersections > 1)
                    {
                        quantificationCycleResult.MultipleIntersections = true;
                        return quantificationCycleResult;
                    }
                    break;
            }

            var solutionFound = false;
            // well rounded prepared threshold value
            var preparedThreshold = Math.Round(fluorescenceThreshold, 5);

            // Bisection on the spline: the half whose ends straddle the threshold is kept, until a
            // midpoint hits the rounded threshold or the bounds meet.
            do
            {
                // calculate middle solution
                upperBound = (downerbound + upperBoundPhysical) / 2.0;
                if (upperBound == downerbound || upperBound == upperBoundPhysical)
                    break;

                // calculate interpolated values for cubic spline function at 4-times scale
                var upperValue = CommonCalculator.ItemInterpolation(fluorescenceData, upperBound, 4);
                // Both ends are re-evaluated every pass, so a moved left bound is always compared
                // with its own value.
                var downerValue = CommonCalculator.ItemInterpolation(fluorescenceData, downerbound, 4);
                
                // Rounding to 5 decimal values seems appropriate for AROCTPCR-39. Lower rounding seems inappropriate because when
                // the thresholds have all 1st and 2nd decimal places set to 0 we still looses precision.
                upperValue = Math.Round(upperValue, 5);
                downerValue = Math.Round(downerValue, 5);

                // check if one value is above and one value is below the treshold
                // if so, the solution must be between these values!
                if (Math.Sign(upperValue - preparedThreshold) != Math.Sign(downerValue - preparedThreshold))
                {
                    // The threshold lies between the left bound and the midpoint, so the right
                    // bound moves in.
                    upperBoundPhysical = upperBound;
                }
                else
                {
                    // Both ends lie on the same side, so the crossing is to the right of the
                    // midpoint.
                    downerbound = upperBound;
                }

                // if we found a solution that meets our requirements
                if (Math.Abs(upperValue - preparedThreshold) < double.Epsilon && upperBound >= lowerBound)
                {
                    solutionFound = true;
                    break;
                }
            }
            // until the bounds have the same value
            while (!(Math.Abs(downerbound - upperBoundPhysical) < double.Epsilon));

            // if we have no solution
            quantificationCycleResult.NoQuantificationCycleFound = !solutionFound;

            // we found a solution
            if (solutionFound)
            {
                double result;
                if (normalizationSettings.AreCropCycleOptionsEnabled)
                {
                    // With cropping on, the position is shifted back into uncropped cycles: with
                    // CropFromStart 5, position 12 gives cycle 16.
                    result = upperBound + normalizationSettings.CropFromStart.GetValueOrDefault() - 1;
                }
                else
                {
                    result = upperBound;
                }

                // When ignore-first is on, a cycle at or before the normalisation start cycle is
                // reported as not found.
                if (normalizationSettings.UseIgnoreFirst && normalizationSettings.StartNormalizationFromCycle.HasValue)
                {
                    if (result > normalizationSettings.StartNormalizationFromCycle)
                    {
                        quantificationCycleResult.QuantificationCycle = result;
                    }
                    else
                    {
                        quantificationCycleResult.NoQuantificationCycleFound = true;
                    }
                }
                else
                {
                    quantificationCycleResult.QuantificationCycle = result;
                }
                

                // we filter the upper bound. We do not want to show an cycle in a range that was
                // previously hidden. For example, because the user has "IgnoreFirst" checked, or 
                // because the user has set the curve to decreasing, and so on.
                if (result < lowerBound) // ignored range
                {
                    // This check is applied after QuantificationCycle may already be set, so a
                    // value can remain set while the result is flagged as not found.
                    quantificationCycleResult.NoQuantificationCycleFound = true;
                }
            }

            return quantificationCycleResult;
        }

        /// <summary>
        /// Counts the amount of intersections with threshold.
        /// </summary>
        /// <param name="points">The points.</param>
        /// <param name="threshold">The threshold.</param>
        /// <param name="leftThreshold">The left threshold.</param>
        /// <param name="upper">The upper.</param>
        /// <param name="precision">The precision.</param>
        /// <returns></returns>
        public static async Task<int> CountIntersectionsWithThreshold(IList<double> points, double threshold, double leftThreshold, double upper, double precision)
        {
            // Counts sign changes of (value - threshold) sampled every 0.1 between the two bounds;
            // a value exactly on the threshold counts as below.
            var numberOfIntersections = 0;

            // calculate indices of interpolated data for intersection finding
            var index = Math.Ceiling(leftThreshold); // ceil to get some values right at the right side of the threshold
            // Example: bounds 2.3 and 39.7 give positions 3 through 39.
            var range = Math.Floor(upper); // floor to get some values right at the left side of the threshold
            if (index < 1) index = 1;
            // Sampling stops when it reaches the end of the interpolated data, measured as
            // position times precision.
            var leftBound = index * precision;
            if (leftBound >= points.Count)
                return 0;

            // flag will be used to determine first selected item
            bool? lastAboveLine = null;

            await Task.Run(() =>
            {
                // iterate all ("precision" scaled) values between left and right boundaries
                while (index <= range)
                {
                    // The loop stops once the position reaches the point count, well before the
                    // scaled end is reached.
                    if (index >= points.Count)
                        break;

                    var yValue = CommonCalculator.ItemInterpolation(points, index, precision);
                    var isAboveLine = Math.Sign(yValue - threshold) == 1;
                    // The first sample only sets the starting side; a crossing is counted only
                    // from the second sample on.
                    if (lastAboveLine.HasValue)
                    {
                        // if current value is above the line and last value was under the line,
                        // or current value is under the line and last value was above the line, then
                        // we found a cycle intersection
                        if (isAboveLine != lastAboveLine || !lastAboveLine.HasValue)
                        {
                            numberOfIntersections++;
                        }
                    }

                    // remember last value
                    lastAboveLine = isAboveLine;

                    // iterate to next value.
                    index += 0.1;
                }
            });

            return numberOfIntersections;
        }
    }
}
