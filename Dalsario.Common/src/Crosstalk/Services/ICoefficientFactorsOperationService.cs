/*
 * Declares how coefficient factors are applied. One method multiplies a whole factor set into a
 * channel-keyed tube pair collection and returns a collection. The other applies a single
 * coefficient to one tube, with the full collection passed as well.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Common.Crosstalk.Services
{
    public interface ICoefficientFactorsOperationService
    {
        CompensatedTubesPairCollection<Channel> MultiplyCoefficientFactors(CoefficientFactors coefficientFactors, CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection);
        CompensatedTube MultiplyCoefficient(Coefficient coefficient, CompensatedTube compensatedTube, CompensatedTubesPairCollection<Channel> compensatedTubesCollection);
    }
}
