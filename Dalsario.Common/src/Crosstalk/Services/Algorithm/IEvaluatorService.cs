/*
 * Declares one test that decides whether a given compensated tube holds the best curve.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Common.Crosstalk.Services.Algorithm
{
    public interface IEvaluatorService
    {
        bool IsBestCurve(CompensatedTube tube);
    }
}
