/*
 * Declares the entry point that takes a whole experiment and crosstalk settings and returns
 * compensated tube pairs per channel, the collection type the coefficient and control contracts
 * take in.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Compensation
{
	public interface ICrosstalkCompensationService
	{
		CompensatedTubesPairCollection<Channel> Compensate(Experiment experiment, CrosstalkSettings crosstalkSettings);
	}
}
