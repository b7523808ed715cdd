/*
 * Fits a least-squares straight line through paired x and y values and evaluates that line in
 * either direction. LinearRegression builds a RegressionLine holding slope, offset and coefficient
 * of determination. GetYValue reads those fields back to give a y value. GetXValue solves the same
 * line equation for x.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.ObjectBuilder2;

using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Exceptions;
using static Dalsario.AnalysisLibrary.Resources.Errors;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility
{
    /// <summary>
    /// Regression Line Calculator
    /// </summary>
    public static class RegressionLineCalculator
    {
        #region Methods

        /// <summary>
        /// Calculates the Linear Regression
        /// </summary>
        /// <param name="x">x-values</param>
        /// <param name="y">y-values</param>
        /// <returns>Regression line</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "x", Justification = "TK: x is fine here since we are talking kartesian system")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "y", Justification = "TK: y is fine here since we are talking kartesian system")]
        public static RegressionLine LinearRegression(IList<double> x, IList<double> y)
        {
            RegressionLine result = null;

            result = new RegressionLine();

            // Mismatched lengths and fewer than two points throw AnalysisException with a
            // localized message key, before any sums are formed.
            if (x.Count() != y.Count())
            {
                throw new AnalysisException(
                    new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(MessageKeys.RegressionLine_DifferentSizeOfDataCollections));
            }

            if (x.Count() < 2)
            {
                throw new AnalysisException(
                    new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(MessageKeys.RegressionLine_DataCollectionsTooSmall));
            }

            int count = x.Count();

            double sumOfXi = 0d;
            double sumOfYi = 0d;

            // ForEach here is the ObjectBuilder2 extension, and the lambdas add into the captured
            // sums.
            x.ForEach(xi => sumOfXi += xi);
            y.ForEach(yi => sumOfYi += yi);

            double xBar = sumOfXi / count;
            double yBar = sumOfYi / count;

            double sxx = 0;
            double syy = 0;
            double sxy = 0;

            // calculation of the terms
            for (int i = 0; i < count; i++)
            {
                // sxx and syy are sums of squared deviations from the means, and sxy sums the
                // cross products. Example: x = 1, 2, 3 and y = 2, 4, 6 give means 2 and 4, sxx =
                // 2, syy = 8 and sxy = 4, hence slope 2, offset 0 and coefficient 2 * 4 / 8 = 1.
                sxx += Math.Pow(x[i] - xBar, 2);
                syy += Math.Pow(y[i] - yBar, 2);
                sxy += (x[i] - xBar) * (y[i] - yBar);
            }

            // set object's slope
            result.Slope = sxy / sxx;

            // set object's offset
            result.Offset = yBar - (result.Slope * xBar);

            // set object's CoefficientOfDetermination
            result.CoefficientOfDetermination = (result.Slope * sxy) / syy;

            // The coefficient equals sxy² / (sxx · syy), the squared correlation. With double
            // division, all-equal x values (sxx = 0) or all-equal y values (syy = 0) yield
            // infinite or NaN fields rather than an exception.
            return result;
        }

        /// <summary>
        /// Gets the x value
        /// </summary>
        /// <param name="regressionLine">Regression line</param>
        /// <param name="y">y value</param>
        /// <returns>x value</returns>
        public static double GetXValue(RegressionLine regressionLine, double y)
        {
            // A slope whose magnitude is below double.Epsilon counts as zero. In that case the
            // division is skipped and the offset itself is returned, whatever y is.
            if (Math.Abs(regressionLine.Slope) < double.Epsilon)
            {
                return regressionLine.Offset;
            }

            // Inverts y = Offset + Slope * x. Example: offset 1, slope 2 and y 5 give x = 2.
            return (y - regressionLine.Offset) / regressionLine.Slope;
        }

        /// <summary>
        /// Gets the y value
        /// </summary>
        /// <param name="regressionLine">Regression line</param>
        /// <param name="x">x value</param>
        /// <returns>y value</returns>
        public static double GetYValue(RegressionLine regressionLine, double x)
        {
            // Evaluates the line directly, and GetXValue inverts this for nonzero slopes.
            return regressionLine.Offset + regressionLine.Slope * x;
        }

        #endregion
    }
}
