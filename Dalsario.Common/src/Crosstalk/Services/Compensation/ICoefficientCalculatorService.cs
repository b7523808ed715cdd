/*
 * Declares a contract that derives one threshold coefficient for a crosstalk pair.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Common.Crosstalk.Services.Compensation {
	public interface ICoefficientCalculatorService {
		/// <summary>
		/// Returns a double from the pair, the compensated tube pairs and the crosstalk settings;
		/// the interface fixes no range for it.
		/// </summary>
		double GetThresholdCoefficient(CrosstalkPair crosstalkPair, CompensatedTubesPairCollection<Channel> compensatedTubesCollection,
			CrosstalkSettings crosstalkSettings);
	}
}
