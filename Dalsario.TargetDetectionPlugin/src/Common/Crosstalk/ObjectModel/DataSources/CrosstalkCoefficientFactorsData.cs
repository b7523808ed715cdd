/*
 * Carries five text fields as plain auto-properties, with no validation, defaults or change
 * notification.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataSources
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
