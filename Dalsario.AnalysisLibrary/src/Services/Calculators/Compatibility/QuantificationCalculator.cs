using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Exceptions;
using System;
using static Dalsario.AnalysisLibrary.Resources.Errors;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility
{
    /// <summary>
    /// Calculations regarding the Quantification cycle
    /// </summary>
    public static class QuantificationCalculator
    {
        /// <summary>
        /// Calculates the concentration.
        /// </summary>
        /// <param name="regressionLine">The regression line.</param>
        /// <param name="cq">The cq.</param>
        /// <returns>A concentration</returns>
        public static double CalculateConcentration(RegressionLine regressionLine, double cq)
        {
            // if there is no regression line: we can not calc anything
            if (regressionLine == null)
                throw new AnalysisException(new RalsatraMessage(MessageKeys.Quantification_NoRegressionLine));
            // A slope near zero would make the exponent blow up, so slopes under 0.0001 in size
            // are rejected.
            if (Math.Abs(regressionLine.Slope) < 0.0001)
                throw new AnalysisException(new RalsatraMessage(MessageKeys.Quantification_ZeroSlope));
            // Cq values under 0.0001 in size are treated as missing and rejected.
            if (Math.Abs(cq) < 0.0001)
                throw new AnalysisException(new RalsatraMessage(MessageKeys.Quantification_ZeroCqValue));
            // Inverts cq = slope * log10(c) + offset. Example: slope -3.3, offset 40 and cq 26.8
            // give 10^4 = 10000.
            return Math.Pow(10, (cq - regressionLine.Offset) / regressionLine.Slope);
        }
    }
}
