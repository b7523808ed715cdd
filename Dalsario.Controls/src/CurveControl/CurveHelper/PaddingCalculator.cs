namespace Dalsario.Controls.CurveControl.CurveHelper
{
    using System;

    /// <summary>
    /// Adds a margin above and below a value range, so curves do not touch the chart's edges.
    /// </summary>
    public static class PaddingCalculator
    {
        /// <summary>
        /// The margin on each side, as a fraction of the range.
        /// </summary>
        private const double PaddingFraction = 0.05;

        /// <summary>
        /// Widens the range by 5 % on each side; a range of one value is widened by 1 on each side
        /// (by 5 % of the value when it is larger).
        /// </summary>
        /// <param name="maximum">The largest value.</param>
        /// <param name="minimum">The smallest value.</param>
        /// <returns>The padded maximum (Item1) and minimum (Item2).</returns>
        public static Tuple<double, double> GetCorrectedMaxAndMin(double maximum, double minimum)
        {
            if (minimum > maximum)
            {
                var swap = minimum;
                minimum = maximum;
                maximum = swap;
            }

            var range = maximum - minimum;
            var padding = range > 0 ? range * PaddingFraction : Math.Max(1.0, Math.Abs(maximum) * PaddingFraction);

            return new Tuple<double, double>(maximum + padding, minimum - padding);
        }
    }
}
