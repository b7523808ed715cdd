/*
 * Declares persistence for coefficient factor sets: saving a new set together with an old one,
 * listing saved sets as an observable collection, and deleting one.
 */
using System.Collections.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    public interface ICoefficientFactorsSerializationService
    {
        void SaveCoefficientFactors(CoefficientFactors newCoefficientFactors, CoefficientFactors oldCoefficientFactors);

        ObservableCollection<CoefficientFactors> GetSavedMatrices();

        void Delete(CoefficientFactors coefficientFactors);
    }
}
