/*
 * Declares a contract that builds a CoefficientFactors value from a channel-keyed collection of
 * tube pairs to compensate and the crosstalk settings.
 */
using Dalsario.ObjectModel.Cycler;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation
{
    public interface IControlCompensator
    {
        CoefficientFactors GenerateCoefficientFactors(CompensatedTubesPairCollection<Channel> tubesPairToCompensateCollection, 
            CrosstalkSettings crosstalkSettings);
    }
}
