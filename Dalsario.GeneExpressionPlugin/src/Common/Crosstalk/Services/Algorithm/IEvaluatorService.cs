using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    /// <summary>
    /// Decides whether a compensated tube gives a reference curve.
    /// </summary>
    public interface IEvaluatorService
    {
        bool IsBestCurve(CompensatedTube tube);
    }
}
