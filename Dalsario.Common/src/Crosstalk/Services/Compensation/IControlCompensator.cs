/*
 * Declares a contract that turns a collection of tube pairs to be compensated, plus crosstalk
 * settings, into a single CoefficientFactors result.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Common.Crosstalk.Services.Compensation {
	public interface IControlCompensator {
		CoefficientFactors GenerateCoefficientFactors(CompensatedTubesPairCollection<Channel> tubesPairToCompensateCollection, CrosstalkSettings crosstalkSettings);
	}
}
