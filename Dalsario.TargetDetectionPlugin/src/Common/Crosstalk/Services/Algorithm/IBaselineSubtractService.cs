/*
 * Declares two void operations, one subtracting and one restoring baselines, on a channel-keyed
 * collection of compensated tube pairs.
 */
using Dalsario.ObjectModel.Cycler;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm
{
    public interface IBaselineSubtractService
    {
        void SubtractBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection);

        void RestoreBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection);
    }
}
