using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    /// <summary>
    /// Subtracts and restores the baselines of compensated tubes.
    /// </summary>
    public interface IBaselineSubtractService
    {
        void SubtractBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection);

        void RestoreBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection);
    }
}
