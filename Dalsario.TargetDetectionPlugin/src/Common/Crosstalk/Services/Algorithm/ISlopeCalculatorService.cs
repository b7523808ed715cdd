/*
 * Declares a contract that reduces a sequence of curve values to a single slope number.
 */
using System.Collections.Generic;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm
{
    public interface ISlopeCalculatorService
    {
        double CalculateSlope(IEnumerable<double> tubeCurveData);
    }
}
