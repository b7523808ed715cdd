/*
 * Declares persistence for coefficient factors. Saving takes both the new and the old factors,
 * saved sets come back as an observable collection, and a given set can be deleted.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using System.Collections.ObjectModel;

namespace Dalsario.Common.Crosstalk.Services
{
    public interface ICoefficientFactorsSerializationService
    {
        void SaveCoefficientFactors(CoefficientFactors newCoefficientFactors, CoefficientFactors oldCoefficientFactors);
        ObservableCollection<CoefficientFactors> GetSavedMatrices();
        void Delete(CoefficientFactors coefficientFactors);
    }
}
