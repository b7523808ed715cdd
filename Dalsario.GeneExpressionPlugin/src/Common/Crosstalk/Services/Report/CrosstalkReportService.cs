/*
 * Builds the crosstalk part of a report as three named ReportDataSource entries added to a
 * caller-supplied dictionary. The public entry point fills the entries with settings rows, rows
 * for the loaded coefficient factors, and coefficient rows when compensation is applied. In every
 * other case it adds the same three keys with empty lists, so the report always finds all three
 * sources. The settings rows combine tube summaries from the tube interval service with bell-curve
 * images drawn by the blend view. The constants service supplies the placeholder used for blank
 * text in the factor rows.
 */
namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Report
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Dalsario.Common.Crosstalk.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Resources;
    using GeneExpressionPlugin.Resources;
    using Microsoft.Reporting.WinForms;
    using ObjectModel;
    using ObjectModel.DataSources;
    using ObjectModel.DataTypes;
    using ObjectModel.Enums;
    using UserControls;
    using Labels = Resources.Labels;

    /// <summary>
    /// CrosstalkReportService is the report service used for Multiplex analysis
    /// </summary>
    public class CrosstalkReportService : ICrosstalkReportService
    {
        /// <summary>
        /// Pixel size passed to the blend view for every bell-curve image, used in both the
        /// settings rows and the coefficient rows.
        /// </summary>
        private const int BellCurveWidth = 48;
        private const int BellCurveHeight = 24;

        /// <summary>
        /// Keys used both in the dictionary and as ReportDataSource names, so each report dataset
        /// is looked up by the same string.
        /// </summary>
        private const string DataSourceNameCrosstalkSettings = "CrosstalkSettings";
        private const string DataSourceNameCrosstalkCoefficientFactors = "CrosstalkCoefficientFactors";
        private const string DataSourceNameCrosstalkCoefficients = "CrosstalkCoefficients";

        /// <summary>
        /// Injected collaborators, shared by the row builders below. The service keeps no other
        /// state between calls.
        /// </summary>
        private readonly ITubeIntervalSummaryService _tubeIntervalSummaryService;
        private readonly IBellCurveBlendView _bellCurveBlendView;
        private readonly IConstantsService _constantsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkReportService"/> class.
        /// </summary>
        /// <param name="tubeIntervalSummaryService">Tube interval summary service</param>
        /// <param name="bellCurveBlendView">Bell curve blend view.</param>
        /// <param name="constantsService">Constants service.</param>
        public CrosstalkReportService(
            ITubeIntervalSummaryService tubeIntervalSummaryService,
            IBellCurveBlendView bellCurveBlendView,
            IConstantsService constantsService)
        {
            _tubeIntervalSummaryService = tubeIntervalSummaryService;
            _bellCurveBlendView = bellCurveBlendView;
            _constantsService = constantsService;
        }

        /// <summary>
        /// Implements the <see cref="ICrosstalkReportService.AddReportDataPayload"/> method.
        /// </summary>
        /// <param name="dataSources">List of data sources</param>
        /// <param name="crosstalkAnalysis">Crosstalk analysis object</param>
        public void AddReportDataPayload(Dictionary<string, ReportDataSource> dataSources, ICrosstalkAnalysis crosstalkAnalysis)
        {
            // Only when compensation is applied are the settings read. Otherwise all three sources
            // are added with no rows.
            if (crosstalkAnalysis.ApplyCrosstalkCompensation)
            {
                AddReportDataPayload(dataSources, crosstalkAnalysis.CrosstalkSettings);
            }
            else
            {
                // Dictionary.Add throws on a key that is already present, so either branch fails
                // if the caller's dictionary already holds one of the three names.
                CreateEmptyDataSources(dataSources);
            }
        }

        /// <summary>
        /// Creates the empty data sources when crosstalk isn't applied.
        /// </summary>
        /// <param name="dataSources">List of data sources</param>
        private void CreateEmptyDataSources(Dictionary<string, ReportDataSource> dataSources)
        {
            // Local copies of the class constants, used for both the key and the data source name.
            const string dataSourceNameCrosstalkSettings = DataSourceNameCrosstalkSettings;
            const string dataSourceNameCrosstalkCoefficientFactors = DataSourceNameCrosstalkCoefficientFactors;
            const string dataSourceNameCrosstalkCoefficients = DataSourceNameCrosstalkCoefficients;

            dataSources.Add(
                dataSourceNameCrosstalkSettings,
                new ReportDataSource(dataSourceNameCrosstalkSettings, new List<CrosstalkSettingsData>()));

            dataSources.Add(
                dataSourceNameCrosstalkCoefficientFactors,
                new ReportDataSource(dataSourceNameCrosstalkCoefficientFactors, new List<CrosstalkCoefficientFactorsData>()));

            dataSources.Add(
                dataSourceNameCrosstalkCoefficients,
                new ReportDataSource(dataSourceNameCrosstalkCoefficients, new List<CrosstalkCoefficientsData>()));
        }

        /// <summary>
        /// Add the report data payload with populated data from crosstalk settings.
        /// </summary>
        /// <param name="dataSources">List of data sources</param>
        /// <param name="crosstalkSettings">Crosstalk settings</param>
        private void AddReportDataPayload(Dictionary<string, ReportDataSource> dataSources, CrosstalkSettings crosstalkSettings)
        {
            const string dataSourceNameCrosstalkSettings = DataSourceNameCrosstalkSettings;
            const string dataSourceNameCrosstalkCoefficientFactors = DataSourceNameCrosstalkCoefficientFactors;
            const string dataSourceNameCrosstalkCoefficients = DataSourceNameCrosstalkCoefficients;

            // The settings rows are built first, because the branch below depends on whether there
            // are any.
            var crosstalkSettingsDatas = GetCrosstalkSettingsData(crosstalkSettings);
            dataSources.Add(
                dataSourceNameCrosstalkSettings,
                new ReportDataSource(dataSourceNameCrosstalkSettings, crosstalkSettingsDatas));

            // Add loaded Coefficient Factors and Coefficient...
            if (!crosstalkSettingsDatas.Any())
            {
                // With no crosstalk pairs to compensate, the factor and coefficient sources are
                // left empty even if coefficient factors are loaded.
                dataSources.Add(
                dataSourceNameCrosstalkCoefficientFactors,
                    new ReportDataSource(dataSourceNameCrosstalkCoefficientFactors, new List<CrosstalkCoefficientFactorsData>()));

                dataSources.Add(
                dataSourceNameCrosstalkCoefficients,
                    new ReportDataSource(dataSourceNameCrosstalkCoefficients, new List<CrosstalkCoefficientsData>()));
                // Returns early so the populated sources below are not added a second time under
                // the same keys.
                return;
            }

            // The factor source holds at most one row, from LoadedCoefficientFactors, and no rows
            // when that is null.
            dataSources.Add(
                dataSourceNameCrosstalkCoefficientFactors,
                new ReportDataSource(dataSourceNameCrosstalkCoefficientFactors, GetCrosstalkCoefficientFactorsData(crosstalkSettings)));

            dataSources.Add(
                dataSourceNameCrosstalkCoefficients,
                new ReportDataSource(dataSourceNameCrosstalkCoefficients, GetCrosstalkCoefficientsData(crosstalkSettings)));
        }

        /// <summary>
        /// Get the list of crosstalk data.
        /// </summary>
        /// <param name="crosstalkSettings">Crosstalk settings</param>
        /// <returns>List of crosstalk data.</returns>
        private List<CrosstalkSettingsData> GetCrosstalkSettingsData(CrosstalkSettings crosstalkSettings)
        {
            // Produces one row per entry in CrosstalkToCompensateList, in the order of that list.
            var crosstalkSettingsDatas = new List<CrosstalkSettingsData>();
            foreach (var crosstalkPair in crosstalkSettings.CrosstalkToCompensateList)
            {
                var crosstalkSettingsData = new CrosstalkSettingsData();
                crosstalkSettingsDatas.Add(crosstalkSettingsData);

                // CrosstalkToCompensate
                crosstalkSettingsData.Description = crosstalkPair.Description;

                // CalculatedBasedOnTubesSummary
                var referenceTubesPair = crosstalkSettings.ReferenceTubesPairs.First(x => x.CrosstalkPair == crosstalkPair);
                // The First call above throws InvalidOperationException if no reference pair
                // matches this crosstalk pair, so every pair to compensate needs a matching entry
                // in ReferenceTubesPairs.
                crosstalkSettingsData.CompensatedBasedOnTubes = _tubeIntervalSummaryService.GenerateTubeSelectionSummary(referenceTubesPair.Tubes);

                // BellCurveImage
                crosstalkSettingsData.BellCurveImage = _bellCurveBlendView.Render(
                    crosstalkPair.ColorOrigin,
                    crosstalkPair.ColorAffected,
                    BellCurveWidth,
                    BellCurveHeight);

                // CompensatedBasedOnType
                switch (crosstalkSettings.CrosstalkReference)
                {
                    // Only these two reference kinds set a label. Any other value leaves
                    // CompensatedBasedOn at its default.
                    case CrosstalkReference.DynamicCrosstalkReference:
                        crosstalkSettingsData.CompensatedBasedOn = Labels.CrosstalkSettingData_CompensatedBasedOn_AllTubes;
                        break;
                    case CrosstalkReference.UseColorControlTubes:
                        crosstalkSettingsData.CompensatedBasedOn = Labels.CrosstalkSettingData_CompensatedBasedOn_SelectedTubes;
                        break;
                }

                // CompensationLimitIsSet and CompensationLimitIsSetTubes
                switch (crosstalkSettings.CompensationLimit)
                {
                    // The Automatically limit has no tube selection, so the tubes column is set to
                    // an empty string.
                    case CompensationLimit.Automatically:
                        crosstalkSettingsData.CompensationLimitIsSet = Labels.CrosstalkSettingData_CompensationLimit_Automatically;
                        crosstalkSettingsData.CompensationLimitIsSetTubes = string.Empty;
                        break;
                    case CompensationLimit.BasedOnNTC:
                        crosstalkSettingsData.CompensationLimitIsSet = Labels.CrosstalkSettingData_CompensationLimit_BasedOnNTCs;
                        // Under BasedOnNTC, the First call throws if NTCTubes has no entry for
                        // this pair, in the same way as the reference lookup above.
                        var ntcTubesPair = crosstalkSettings.NTCTubes.First(x => x.CrosstalkPair == crosstalkPair);
                        crosstalkSettingsData.CompensationLimitIsSetTubes = _tubeIntervalSummaryService.GenerateTubeSelectionSummary(ntcTubesPair.Tubes);
                        break;
                }
            }

            return crosstalkSettingsDatas;
        }

        /// <summary>
        /// Get the list of crosstalk coefficient factors data.
        /// </summary>
        /// <param name="crosstalkSettings">Crosstalk settings</param>
        /// <returns>list of crosstalk coefficient factors data.</returns>
        private List<CrosstalkCoefficientFactorsData> GetCrosstalkCoefficientFactorsData(CrosstalkSettings crosstalkSettings)
        {
            // Holds the single factors row, or stays empty when no factors are loaded.
            var crosstalkCoefficientFactorss = new List<CrosstalkCoefficientFactorsData>();

            if (crosstalkSettings.LoadedCoefficientFactors != null)
            {
                var loadedCoefficientFactors = crosstalkSettings.LoadedCoefficientFactors;
                // Each blank or null text field is replaced by the constants service's
                // EmptySymbol, so the report shows a placeholder instead of a gap.
                var coefficientFactorsName = string.IsNullOrEmpty(loadedCoefficientFactors.Name)
                    ? _constantsService.EmptySymbol
                    : loadedCoefficientFactors.Name;

                var calculatedUseExperimentName = string.IsNullOrEmpty(loadedCoefficientFactors.ExperimentFileName)
                    ? _constantsService.EmptySymbol
                    : loadedCoefficientFactors.ExperimentFileName;

                var cyclerName = string.IsNullOrEmpty(loadedCoefficientFactors.CyclerName)
                    ? _constantsService.EmptySymbol
                    : loadedCoefficientFactors.CyclerName;

                var serialNumber = string.IsNullOrEmpty(loadedCoefficientFactors.SerialNumber)
                    ? _constantsService.EmptySymbol
                    : loadedCoefficientFactors.SerialNumber;

                // The cycler name and serial number share one column, joined by the slash
                // separator label. For example, a blank cycler name with serial "A1" becomes
                // EmptySymbol, then the separator, then "A1". The date is formatted with
                // ToShortDateString, which uses the current culture.
                crosstalkCoefficientFactorss.Add(new CrosstalkCoefficientFactorsData
                {
                    CoefficientFactorsName = coefficientFactorsName,
                    CalculatedUseExperimentName = calculatedUseExperimentName,
                    CyclerNameSerialNumber = cyclerName + GeneExpressionPlugin.Resources.Labels.SlashSeparator + serialNumber,
                    SavedByUser = loadedCoefficientFactors.CreatedBy,
                    SavedOnDate = loadedCoefficientFactors.CreationDateTime.ToShortDateString(),
                });
            }

            return crosstalkCoefficientFactorss;
        }

        /// <summary>
        /// Get the list of crosstalk coefficients data.
        /// </summary>
        /// <param name="crosstalkSettings">Crosstalk settings</param>
        /// <returns>list of crosstalk coefficients data.</returns>
        private List<CrosstalkCoefficientsData> GetCrosstalkCoefficientsData(CrosstalkSettings crosstalkSettings)
        {
            // Produces one row per loaded coefficient that has a factor.
            var crosstalkCoefficientsDatas = new List<CrosstalkCoefficientsData>();

            // Both the factors object and its Coefficients collection may be null, and either case
            // gives an empty list.
            if (crosstalkSettings.LoadedCoefficientFactors != null && crosstalkSettings.LoadedCoefficientFactors.Coefficients != null)
            {
                // Coefficients for which HasFactor returns false are left out, so they get no row
                // and no bell-curve image.
                foreach (var coefficient in crosstalkSettings.LoadedCoefficientFactors.Coefficients.Where(x => x.HasFactor()))
                {
                    var crosstalkCoefficientsData = new CrosstalkCoefficientsData();

                    // The origin and affected channel names fill the localized channel-name format
                    // under the current UI culture.
                    var colorNameOrigin = coefficient.Origin.Name;
                    var colorNameAffected = coefficient.Affected.Name;
                    crosstalkCoefficientsData.OriginBleedingIntoAffected = StringFormatter.Format(
                        CultureInfo.CurrentUICulture,
                        Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources.Labels.CrosstalkChannel_Name_Format,
                        colorNameOrigin,
                        colorNameAffected);

                    // The image uses the two channel colors, drawn at the same size as the images
                    // in the settings rows.
                    crosstalkCoefficientsData.BellCurveImage = _bellCurveBlendView.Render(
                        coefficient.Origin.Color,
                        coefficient.Affected.Color,
                        BellCurveWidth,
                        BellCurveHeight);

                    crosstalkCoefficientsDatas.Add(crosstalkCoefficientsData);
                }
            }

            return crosstalkCoefficientsDatas;
        }
    }
}
