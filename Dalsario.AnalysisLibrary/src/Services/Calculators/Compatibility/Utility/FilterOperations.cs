/*
 * Provides list operations on evenly spaced samples: moving-average smoothing with a possibly
 * fractional radius, and differencing and cumulative summing that undo each other. Both smoothing
 * routines average a window around each interior point, weighting the two outermost points so the
 * total weight equals 2·level+1. They then replace the first and last radius entries with straight
 * lines continued from the smoothed interior. Differentiate rewrites the list it is given and
 * returns the first original value. Integrate accepts that value as its starting constant to
 * rebuild the series from forward differences.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Utility
{
    /// <summary>
    /// Filter Operations
    /// </summary>
    public static partial class FilterOperations
    {
        private const double DefaultValue = 0.0;

        #region Methods

        /// <summary>
        /// (De-) smoothening of an adjacent sequence of data. Main use: normalizing the jumpiness of data.
        /// Equivalent to original CLansmutz::smooth(int level)
        /// </summary>
        /// <param name="values">Values</param>
        /// <param name="level">Measure for credibility</param>
        /// <returns>List of smoothed values</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code has been ported 1:1 but not reviewed. Maybe cleanup later")]
        public static IList<double> SmoothDeprecated(IList<double> values, double level)
        {
            List<double> result = null;

            if (values == null)
            {
                return new List<double>();
            }

            // Create a copy of the original list
            result = new List<double>(values);

            int count = result.Count;
            // The radius is level rounded up unless the fraction is 0.1 or less, so level 1.0 or
            // 1.05 gives 1 and level 1.2 gives 2. levelDifference is the weight removed from each
            // outer window point, and localLevel (2·level+1) equals the remaining total weight.
            int levelFloor = (int)System.Math.Floor(level + 0.9);
            double levelDifference = levelFloor - level;
            double localLevel = (level * 2) + 1;

            if (levelFloor <= 0)
            {
                return result;
            }

            // A window of 2·radius+1 points must fit, or the values come back unchanged: the start
            // and end extrapolations below would overlap.
            if (count < (levelFloor * 2) + 1)
            {
                return result;
            }

            // Reads the window from values, not from result, so already smoothed points never feed
            // later ones. Example for level 1.5: radius 2 and outer points weighted 0.5, so the
            // five weights 1+1+1+0.5+0.5 sum to 4 = 2·1.5+1.
            for (int i = levelFloor; i < count - levelFloor; i++)
            {
                double average = 0.0;

                for (int j = 0; j < (levelFloor * 2) + 1; j++)
                {
                    average += values[i + j - levelFloor];
                }

                average -= values[i - levelFloor] * levelDifference;
                average -= values[i + levelFloor] * levelDifference;

                result[i] = average / localLevel;
            }

            // Smooth the gaps at the beginning and the end of the data
            double leftGradient = result[levelFloor + 1] - result[levelFloor];
            // The slopes between the first two and the last two smoothed interior points drive the
            // linear extrapolation of the edges.
            double rightGradient = (result[count - levelFloor - 1] - result[count - levelFloor - 2]);

            result = SmoothStartingValues(result, leftGradient, levelFloor);
            result = SmoothEndValues(result, rightGradient, levelFloor);

            return result;
        }

        /// <summary>
        /// (De-) Smoothening of an adjacent sequence of data. Main use: normalizing the jumpiness of data.
        /// Equivalent to original CLansmutz::smooth(double level)
        /// </summary>
        /// <param name="values">values</param>
        /// <param name="level">Measure for credibility</param>
        /// <returns>List of smoothed values</returns>
        public static List<double> Smooth(List<double> values, double level)
        {
            List<double> result = null;

            result = new List<double>(values);

            // The radius is level rounded up, so 1.0 gives 1 and 1.05 gives 2; this differs from
            // SmoothDeprecated for fractions of 0.1 or less.
            int localLevel = (int)Math.Ceiling(level);
            if (values == null) throw new ArgumentNullException("value");

            // Empty input, a radius below 1, or fewer than 2·radius+1 values return an unchanged
            // copy, since neither a full window nor the edge gradients would fit.
            if (values.Count == 0)
            {
                return result;
            }

            if (localLevel < 1)
            {
                return result;
            }

            if (values.Count < (localLevel * 2) + 1)
            {
                return result;
            }

            // Order matters: the interior is smoothed first, then the gradients are taken from the
            // smoothed interior, and only then are the edges overwritten from those gradients.
            result = SmoothInternal(result, localLevel, level);

            double leftGradient = CalculateLeftGradient(result, localLevel);
            double rightGradient = CalculateRightGradient(result, localLevel);

            result = SmoothStartingValues(result, leftGradient, localLevel);
            result = SmoothEndValues(result, rightGradient, localLevel);

            return result;
        }

        /// <summary>
        /// Gets the differentiation
        /// </summary>
        /// <param name="values">List of values</param>
        /// <param name="type">Type of differentiation</param>
        /// <returns>The differentiated value</returns>
        public static double Differentiate(List<double> values, DifferentiationType type)
        {
            if (values == null) throw new ArgumentNullException("value");

            DifferentiationMethod method = null;
            // Chooses the differencing routine through the DifferentiationMethod delegate, and any
            // type other than Forward or Backward throws.
            switch (type)
            {
                case DifferentiationType.Forward:
                    method = new DifferentiationMethod(DifferentiateForwards);
                    break;
                case DifferentiationType.Backward:
                    method = new DifferentiationMethod(DifferentiateBackwards);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(type.ToString());
            }

            // The chosen routine rewrites the caller's list and returns its original first value.
            return method(values);
        }

        /// <summary>
        /// Cumulative sum starting at differentiationConstant. The output is one longer than the
        /// input and reverses a forward differentiation. Example: differences 2, 3 with constant 1
        /// give 1, 3, 6.
        /// </summary>
        public static List<double> Integrate(List<double> values, double differentiationConstant)
        {
            List<double> result = null;

            // Create a copy of the original list
            result = new List<double>(values);

            if (result == null) throw new ArgumentNullException("value");

            if (result.Count == 0)
            {
                return result;
            }

            // tempResult keeps the input, because result is overwritten from index 0 while the
            // loop still needs the original differences.
            List<double> tempResult = new List<double>(result);

            double value = differentiationConstant;
            result[0] = value;
            for (int i = 1; i < values.Count; i++)
            {
                result[i] = value + tempResult[i - 1];
                value += tempResult[i - 1];
            }

            // The final entry adds the last difference, which makes the list one longer than the
            // input.
            result.Add(value + tempResult[tempResult.Count - 1]);

            return result;
        }

        private static double CalculateLeftGradient(List<double> values, int level)
        {
            double result = 0.0;

            // Slope between the first smoothed point and its right neighbour, which requires level
            // + 1 < Count.
            result = values[level + 1] - values[level];

            return result;
        }

        public static List<double> SmoothStartingValues(List<double> values, double gradient, int level)
        {
            List<double> result = new List<double>(values);

            for (int i1 = 0; i1 < level; i1++)
            {
                // Extends a line backward from values[level]. Example: level 2, values[2] = 10 and
                // gradient 1 give entries 8 and 9.
                result[i1] = values[level] - (gradient * (level - i1));
            }

            return result;
        }

        private static double CalculateRightGradient(List<double> values, int level)
        {
            double result = 0.0;

            int count = values.Count;
            // Slope between the last smoothed point and its left neighbour, mirroring
            // CalculateLeftGradient.
            result = values[count - 1 - level] - values[count - 2 - level];

            return result;
        }

        private static List<double> SmoothEndValues(List<double> values, double gradient, int level)
        {
            List<double> result = new List<double>(values);

            int count = values.Count;
            for (int i1 = 0; i1 < level; i1++)
            {
                // Extends the line forward from values[Count-1-level], so the last entry lies
                // level gradients beyond that point.
                result[count - 1 - i1] = values[count - 1 - level] + (gradient * (level - i1));
            }

            return result;
        }

        private static List<double> SmoothInternal(List<double> values, int localLevel, double level)
        {
            List<double> result = new List<double>(values);

            // Only indices with a full window on both sides are recomputed. The edge entries keep
            // their input values until the edge extrapolation replaces them.
            for (int i = localLevel; i < values.Count - localLevel; i++)
            {
                result[i] = CalculateMeanOfNeighbours(values, localLevel, level, i);
            }

            return result;
        }

        private static double CalculateMeanOfNeighbours(IList<double> values, int localLevel, double level, int index)
        {
            double result = 0.0;

            // Rejects a window that would leave the list, though SmoothInternal's loop bounds
            // never reach it.
            if (index - localLevel < 0 || index + localLevel > values.Count - 1)
            {
                throw new ArgumentOutOfRangeException(index.ToString(CultureInfo.InvariantCulture));
            }

            for (int j = index - localLevel; j <= index + localLevel; j++)
            {
                result += values[j];
            }

            // Outer points keep weight 1 - (localLevel - level). For an integer level they keep
            // full weight, and the result is a plain mean of 2·level+1 points.
            result -= values[index - localLevel] * (localLevel - level);
            result -= values[index + localLevel] * (localLevel - level);

            return result / ((2 * level) + 1);
        }

        private static double DifferentiateForwards(List<double> values)
        {
            double result = 0.0;

            // An empty list returns 0, while a single value returns that value and leaves the list
            // empty.
            if (values.Count < 1)
            {
                return result;
            }

            result = values[0];
            // The in-place forward pass works because index i reads i+1, which is not yet
            // overwritten. Example: 1, 3, 6 becomes 2, 3 and returns 1.
            for (int i = 0; i < values.Count - 1; i++)
            {
                values[i] = values[i + 1] - values[i];
            }

            values[values.Count - 1] = 0;

            values.RemoveAt(values.Count - 1);

            return result;
        }

        private static double DifferentiateBackwards(List<double> values)
        {
            double result = 0.0;

            // Fewer than two values return 0 and leave the list untouched.
            if (values.Count < 2)
            {
                return result;
            }

            // The copy is needed because each difference reads the previous original value, which
            // this forward loop has already overwritten in values.
            List<double> temp = new List<double>(values);
            result = values[0];

            for (int i = 1; i < values.Count; i++)
            {
                values[i] = temp[i] - temp[i - 1];
            }

            // The first slot has no predecessor, so it repeats the second difference and the
            // length stays the same. Example: 1, 3, 6 becomes 2, 2, 3 and returns 1.
            values[0] = values[1];

            return result;
        }

        #endregion
    }
}
