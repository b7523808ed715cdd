/*
 * Declares two ways to pick reference curves for a crosstalk pair from an origin tube pair and an
 * affected tube pair; each returns a single channel-keyed tube pair.
 */
using Dalsario.ObjectModel.Cycler;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation
{
    public interface ICurveFinderService
    {
        CompensatedTubesPair<Channel> GetReferenceCurves(
            CompensatedTubesPair<Channel> originTubesPair,
            CompensatedTubesPair<Channel> affectedTubesPair,
            CrosstalkSettings crosstalkSettings, 
            CrosstalkPair crosstalkPair);

        /// <summary>
        /// Takes the same inputs as the other method, plus an averaged NTC value as an extra input
        /// to the selection.
        /// </summary>
        CompensatedTubesPair<Channel> GetReferenceCurvesBasedOnNTC(
            CompensatedTubesPair<Channel> originTubesPair,
            CompensatedTubesPair<Channel> affectedTubesPair,
            CrosstalkSettings crosstalkSettings,
            CrosstalkPair crosstalkPair,
            double averageNTC);
    }
}
