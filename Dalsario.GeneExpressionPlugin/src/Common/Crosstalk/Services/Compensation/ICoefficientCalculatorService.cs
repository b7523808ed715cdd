/*
 * Declares one calculation that returns a threshold coefficient for a crosstalk pair, from
 * compensated tube pairs keyed by channel and the crosstalk settings.
 */
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Compensation
{
    public interface ICoefficientCalculatorService
    {
        double GetThresholdCoefficient(CrosstalkPair crosstalkPair, CompensatedTubesPairCollection<Channel> compensatedTubesCollection, CrosstalkSettings crosstalkSettings);
    }
}
