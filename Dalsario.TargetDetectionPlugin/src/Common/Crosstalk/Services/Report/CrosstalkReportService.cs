namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Report
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Microsoft.Reporting.WinForms;

    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataSources;

    /// <summary>
    /// Adds the crosstalk compensation of an analysis to the report: the compensated pairs with the
    /// tubes they are based on, the coefficients and where the coefficient factors come from.
    /// </summary>
    public class CrosstalkReportService : ICrosstalkReportService
    {
        /// <summary>The data source of the compensated pairs.</summary>
        private const string SettingsDataSourceKey = "CrosstalkSettings";

        /// <summary>The data source of the coefficients.</summary>
        private const string CoefficientsDataSourceKey = "CrosstalkCoefficients";

        /// <summary>The data source of the loaded coefficient factors.</summary>
        private const string CoefficientFactorsDataSourceKey = "CrosstalkCoefficientFactors";

        /// <summary>
        /// Summarises the tubes of each pair.
        /// </summary>
        private readonly ITubeIntervalSummaryService tubeIntervalSummaryService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkReportService"/> class.
        /// </summary>
        /// <param name="tubeIntervalSummaryService">Summarises the tubes of each pair.</param>
        public CrosstalkReportService(ITubeIntervalSummaryService tubeIntervalSummaryService)
        {
            this.tubeIntervalSummaryService = tubeIntervalSummaryService;
        }

        /// <summary>
        /// Adds the three crosstalk data sources; nothing when compensation is not applied.
        /// </summary>
        /// <param name="dataSources">The data sources of the report, by name.</param>
        /// <param name="crosstalkAnalysis">The analysis.</param>
        public void AddReportDataPayload(Dictionary<string, ReportDataSource> dataSources, ICrosstalkAnalysis crosstalkAnalysis)
        {
            if (crosstalkAnalysis == null || !crosstalkAnalysis.ApplyCrosstalkCompensation || crosstalkAnalysis.CrosstalkSettings == null)
            {
                return;
            }

            CrosstalkSettings settings = crosstalkAnalysis.CrosstalkSettings;
            var settingsData = settings.CrosstalkToCompensateList.Select(pair => new CrosstalkSettingsData
            {
                Description = pair.Description,
                CompensatedBasedOn = settings.CrosstalkReference.ToString(),
                CompensatedBasedOnTubes = this.SummariseTubes(settings.ReferenceTubesPairs.Where(tubesPair => tubesPair.CrosstalkPair == pair).SelectMany(tubesPair => tubesPair.Tubes).ToList()),
                CompensationLimitIsSet = settings.CompensationLimit.ToString(),
                CompensationLimitIsSetTubes = this.SummariseTubes(settings.NTCTubes.Where(tubesPair => tubesPair.CrosstalkPair == pair).SelectMany(tubesPair => tubesPair.Tubes).ToList())
            }).ToList();
            dataSources[SettingsDataSourceKey] = new ReportDataSource(SettingsDataSourceKey, settingsData);

            var factors = settings.LoadedCoefficientFactors ?? settings.TempCoefficientFactors;
            var coefficientsData = new List<CrosstalkCoefficientsData>();
            var factorsData = new List<CrosstalkCoefficientFactorsData>();
            if (factors != null)
            {
                coefficientsData.AddRange(factors.Coefficients.Select(coefficient => new CrosstalkCoefficientsData
                {
                    OriginBleedingIntoAffected = coefficient.Origin.Name + " > " + coefficient.Affected.Name + ": " + coefficient.Factor.ToString(CultureInfo.CurrentCulture)
                }));
                factorsData.Add(new CrosstalkCoefficientFactorsData
                {
                    CoefficientFactorsName = factors.Name,
                    SavedOnDate = factors.CreationDateTime.ToString(CultureInfo.CurrentCulture),
                    SavedByUser = factors.CreatedBy,
                    CalculatedUseExperimentName = factors.ExperimentFileName,
                    CyclerNameSerialNumber = factors.CyclerName + " " + factors.SerialNumber
                });
            }

            dataSources[CoefficientsDataSourceKey] = new ReportDataSource(CoefficientsDataSourceKey, coefficientsData);
            dataSources[CoefficientFactorsDataSourceKey] = new ReportDataSource(CoefficientFactorsDataSourceKey, factorsData);
        }

        /// <summary>
        /// Summarises tubes, empty for none.
        /// </summary>
        private string SummariseTubes(IList<Dalsario.ObjectModel.Experiment.Tube> tubes)
        {
            return tubes.Count == 0 ? string.Empty : this.tubeIntervalSummaryService.GenerateTubeSelectionSummary(tubes);
        }
    }
}
