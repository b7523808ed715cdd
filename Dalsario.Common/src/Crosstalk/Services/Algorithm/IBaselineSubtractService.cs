/*
 * Declares a pair of operations on the same channel-keyed tube pair collection: one subtracts
 * baselines and the other restores them.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Common.Crosstalk.Services.Algorithm
{
    public interface IBaselineSubtractService
    {
        void SubtractBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection);
        void RestoreBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection);
    }
}
