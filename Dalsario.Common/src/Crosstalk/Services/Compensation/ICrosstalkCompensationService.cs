/*
 * Declares the entry point of compensation: it takes a whole experiment and crosstalk settings and
 * returns a collection of compensated tube pairs typed by Channel.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.Common.Crosstalk.Services.Compensation {
	public interface ICrosstalkCompensationService {
		CompensatedTubesPairCollection<Channel> Compensate(Experiment experiment, CrosstalkSettings crosstalkSettings);
	}
}
