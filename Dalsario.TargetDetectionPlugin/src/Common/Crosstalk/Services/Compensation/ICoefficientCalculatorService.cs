/*
 * Declares how one threshold coefficient is obtained for a crosstalk pair, given the full
 * channel-keyed tube pair collection and the crosstalk settings.
 */
using Dalsario.ObjectModel.Cycler;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation
{
    public interface ICoefficientCalculatorService
    {
        double GetThresholdCoefficient(CrosstalkPair crosstalkPair, 
            CompensatedTubesPairCollection<Channel> compensatedTubesCollection,
            CrosstalkSettings crosstalkSettings);
    }
}
