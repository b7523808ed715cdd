/*
 * Declares a lookup of reference curves for a crosstalk pair from an origin tubes pair and an
 * affected tubes pair under the given crosstalk settings.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Compensation
{
	public interface ICurveFinderService
	{
		CompensatedTubesPair<Channel> GetReferenceCurves(CompensatedTubesPair<Channel> originTubesPair, CompensatedTubesPair<Channel> affectedTubesPair, CrosstalkSettings crosstalkSettings, CrosstalkPair crosstalkPair);
        /// <summary>
        /// Takes the same inputs as GetReferenceCurves plus an averageNTC value; both return a
        /// single compensated tubes pair, not a collection.
        /// </summary>
        CompensatedTubesPair<Channel> GetReferenceCurvesBasedOnNTC(CompensatedTubesPair<Channel> originTubesPair, CompensatedTubesPair<Channel> affectedTubesPair, CrosstalkSettings crosstalkSettings, CrosstalkPair crosstalkPair, double averageNTC);
	}
}
