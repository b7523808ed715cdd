/*
 * Declares the entry point that takes a whole experiment and crosstalk settings and returns the
 * compensated tube pairs, keyed by channel.
 */
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation
{
    public interface ICrosstalkCompensationService
    {
        CompensatedTubesPairCollection<Channel> Compensate(Experiment experiment, CrosstalkSettings crosstalkSettings);
    }
}
