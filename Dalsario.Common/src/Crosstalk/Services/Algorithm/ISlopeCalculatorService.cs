/*
 * Declares a single calculation that reduces a tube's curve values to one slope.
 */
using System.Collections.Generic;

namespace Dalsario.Common.Crosstalk.Services.Algorithm
{
    public interface ISlopeCalculatorService
    {
        double CalculateSlope(IEnumerable<double> tubeCurveData);
    }
}
