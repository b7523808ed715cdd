using System.Collections.Generic;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    /// <summary>
    /// Calculates the slope of a curve.
    /// </summary>
    public interface ISlopeCalculatorService
    {
        /// <summary>
        /// Calculates the slope of the curve <paramref name="tubeCurveData"/>.
        /// </summary>
        double CalculateSlope(IEnumerable<double> tubeCurveData);
    }
}
