/*
 * Declares one operation that takes a collection of tube pairs to compensate, typed by channel,
 * together with crosstalk settings, and turns them into a CoefficientFactors result.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Compensation
{
    public interface IControlCompensator
    {
        CoefficientFactors GenerateCoefficientFactors(CompensatedTubesPairCollection<Channel> tubesPairToCompensateCollection, CrosstalkSettings crosstalkSettings);
    }
}
