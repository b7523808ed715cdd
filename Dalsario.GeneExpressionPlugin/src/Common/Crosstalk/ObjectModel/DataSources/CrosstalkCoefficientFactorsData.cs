/*
 * Plain string properties describing a saved set of coefficient factors, with no logic or
 * validation.
 */
namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataSources
{
    public class CrosstalkCoefficientFactorsData
    {
        public string CoefficientFactorsName { get; set; }

        public string SavedOnDate { get; set; }

        public string SavedByUser { get; set; }

        public string CalculatedUseExperimentName { get; set; }

        public string CyclerNameSerialNumber { get; set; }

    }
}
