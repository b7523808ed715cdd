using Dalsario.ObjectModel.Cycler;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// Applies saved coefficient factors to compensated tube pairs, either to a whole collection or
    /// to a single tube.
    /// </summary>
    public interface ICoefficientFactorsOperationService
    {
        /// <summary>
        /// Returns a collection of channel-keyed pairs of the same kind as the one passed in.
        /// </summary>
        CompensatedTubesPairCollection<Channel> MultiplyCoefficientFactors(CoefficientFactors coefficientFactors,
            CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection);

        /// <summary>
        /// The whole collection is passed in alongside the single tube, so the result for one tube
        /// can draw on data from other tubes.
        /// </summary>
        CompensatedTube MultiplyCoefficient(Coefficient coefficient, CompensatedTube compensatedTube,
            CompensatedTubesPairCollection<Channel> compensatedTubesCollection);
    }
}
