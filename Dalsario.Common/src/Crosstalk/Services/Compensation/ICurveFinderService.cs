/*
 * Declares a contract that selects reference curves from an origin and an affected tube pair for a
 * single crosstalk pair.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Common.Crosstalk.Services.Compensation {
	public interface ICurveFinderService {
		/// <summary>
		/// Returns one tube pair built from the origin and affected pairs under the given settings.
		/// </summary>
		CompensatedTubesPair<Channel> GetReferenceCurves(CompensatedTubesPair<Channel> originTubesPair, CompensatedTubesPair<Channel> affectedTubesPair, CrosstalkSettings crosstalkSettings,
			CrosstalkPair crosstalkPair);

		/// <summary>
		/// Same inputs as GetReferenceCurves, plus an averageNTC value passed in by the caller.
		/// </summary>
		CompensatedTubesPair<Channel> GetReferenceCurvesBasedOnNTC(CompensatedTubesPair<Channel> originTubesPair,
			CompensatedTubesPair<Channel> affectedTubesPair, CrosstalkSettings crosstalkSettings,
			CrosstalkPair crosstalkPair, double averageNTC);
	}
}
