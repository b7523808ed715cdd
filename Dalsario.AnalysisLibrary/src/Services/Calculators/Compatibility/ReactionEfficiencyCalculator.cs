/*
 * Turns a series of fluorescence readings into an averaged amplification factor, and can blank a
 * series whose amplification falls short of a threshold. CalculateAmplification first passes the
 * readings through TransformFluorescenceValuesForAmplificationCalculation. That method smooths
 * them with FilterOperations.Smooth and replaces each point by the ratio of successive
 * differences. CalculateAmplification then averages interpolated ratios from the takeoff cycle
 * onward. ApplyReactionEfficiencyThreshold stands on its own and compares an amplification value
 * against the threshold.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Dalsario.AnalysisLibrary.Services.Calculators;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Utility;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility
{
    /// <summary>
    /// Reaction efficiency calculator
    /// </summary>
    public static class ReactionEfficiencyCalculator
    {
        /// <summary>
        /// Minimum number of measurements; also passed to the takeoff calculation
        /// </summary>
        private const double MeasureCycle = 6d;

        #region Methods

        /// <summary>
        /// Make all values zero that have amplifications below the threshold
        /// </summary>
        /// <param name="fluorescenceValues">Collection of fluorescence values</param>
        /// <param name="amplification">Amplification</param>
        /// <param name="reactionEfficiencyThreshold">Reaction efficiency threshold</param>
        public static ObservableCollection<double> ApplyReactionEfficiencyThreshold(
            ObservableCollection<double> fluorescenceValues,
            double amplification,
            double reactionEfficiencyThreshold)
        {
            // Works on a copy, so the caller's collection is not changed, and every return path
            // hands back this copy.
            ObservableCollection<double> result = new ObservableCollection<double>(fluorescenceValues);

            // A negative threshold disables the check, and the values pass through unchanged.
            if (reactionEfficiencyThreshold < 0)
            {
                return result;
            }

            // Amplification is compared to threshold + 1. Example: threshold 0.8 keeps a series
            // with amplification 1.85 (1.85 >= 1.8) and zeroes one with 1.7.
            if (amplification >= reactionEfficiencyThreshold + 1)
            {
                return result;
            }

            // Below the threshold every reading becomes 0, while the count stays the same.
            for (int i = 0; i < result.Count(); i++)
            {
                result[i] = 0;
            }

            return result;
        }

        /// <summary>
        /// Equivalent to original CLshort::ReactionEfficiency()
        /// </summary>
        /// <param name="fluorescenceValues">List of doubles containing the flouroscence values</param>
        /// <returns>The virtual amplification</returns>
        public static double? CalculateAmplification(ObservableCollection<double> fluorescenceValues)
        {
            // Fewer than six readings give null before any transformation is done.
            if (MeasureCycle > fluorescenceValues.Count)
            {
                return null;
            }

            double? result = null;

            ObservableCollection<double> transformedValues = new ObservableCollection<double>(
                    TransformFluorescenceValuesForAmplificationCalculation(fluorescenceValues.ToList()));

            // Takeoff is computed on the raw readings, not on the transformed ratios, and then
            // serves as a fractional index into the ratios.
            double takeoff = NormalizedCurveCalculator.CalculateTakeoff(fluorescenceValues, MeasureCycle);
            // runs counts the ratios after the rounded takeoff, and Math.Floor(x + 0.5) rounds
            // halves up. Example: 40 readings with takeoff 25.3 give 40 - 25 = 15 runs, which
            // Math.Min caps to 4 iterations.
            int runs = transformedValues.Count() - Convert.ToInt32(Math.Floor(takeoff + 0.5));
            int iterations = Math.Min(4, runs);

            // When takeoff rounds to the end of the series or beyond, iterations is 0 or negative
            // and null is returned.
            if (iterations > 0)
            {
                ObservableCollection<double> cubicInterpolatedXi =
                    new ObservableCollection<double>(CommonCalculator.CubicInterpolation(
                        transformedValues, 4));

                result = 0;

                // Samples the interpolated ratios at takeoff, takeoff + 1 and so on, and the
                // division after the loop turns their sum into a mean.
                for (int i = 0; i <= iterations - 1; i++)
                {
                    result += CommonCalculator.ItemInterpolation(
                        cubicInterpolatedXi, takeoff + i, 4d);
                }

                result = result / iterations;
            }

            return result;
        }

        /// <summary>
        /// Equivalent to original CLshort::RefEffPreUbound()
        /// </summary>
        /// <param name="fluorescenceValues">Fluorescence values to transform</param>
        /// <returns>Transformed fluorescence values</returns>
        public static List<double> TransformFluorescenceValuesForAmplificationCalculation(
            List<double> fluorescenceValues)
        {
            List<double> transformedValues = null;

            transformedValues = new List<double>(fluorescenceValues);
            // Smoothing with level 1 is a three-point mean inside the series with linear edges,
            // and fewer than three values come back as a plain copy.
            transformedValues = FilterOperations.Smooth(transformedValues, 1.0);

            int k;
            // The in-place forward pass works because entry k reads only k+1 and k+2, which are
            // not yet overwritten. Each entry becomes the ratio of consecutive differences.
            // Example: smoothed values 1, 2, 4, 8 give (4-2)/(2-1) = 2 and (8-4)/(4-2) = 2.
            for (k = 0; k < transformedValues.Count() - 2; k++)
            {
                double denumerator = transformedValues[k + 1] - transformedValues[k];
                // Differences of 0.01 or less, including flat or falling stretches, give a ratio
                // of 0 instead of a division by a tiny or negative step.
                if (denumerator > 0.01)
                {
                    transformedValues[k] = (transformedValues[k + 2] - transformedValues[k + 1]) / denumerator;
                }
                else
                {
                    transformedValues[k] = 0;
                }
            }

            // After the loop k equals Count - 2, so the last two entries take the last ratio. With
            // two or fewer values k stays 0, and the smoothed values are returned as they are.
            if (k > 0)
            {
                double ak = transformedValues[k - 1];
                for (; k < transformedValues.Count(); k++)
                {
                    transformedValues[k] = ak;
                }
            }

            return transformedValues;
        }

        #endregion
    }
}
