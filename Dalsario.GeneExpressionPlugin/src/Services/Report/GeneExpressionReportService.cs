using Microsoft.Practices.Unity;
using Microsoft.Reporting.WinForms;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.ObjectModel.DataSources;
using Dalsario.GeneExpressionPlugin.ContainerObject.Enums;
using Dalsario.GeneExpressionPlugin.Common.Services;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.Dialogs;
using Dalsario.GeneExpressionPlugin.Helpers;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.GeneExpressionPlugin.ObjectModel.DataSources;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.GeneExpressionPlugin.Converters;
using Dalsario.Infrastructure.Converter;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalsario.GeneExpressionPlugin.Services.Report
{
    /// <summary>
    /// Provides the gene expression report data sources.
    /// </summary>
    public class GeneExpressionReportService : IGeneExpressionReportService
    {
        /// <summary>
        /// The image resolution
        /// </summary>
        private const int ImageResolution = 100;

        /// <summary>
        /// The gene expression report qualifier.
        /// </summary>
        private const string GeneExpressionReportQualifier = "GeneExpression";

        /// <summary>
        /// The tubes results data source name.
        /// </summary>
        private const string TubesResultsDataSourceName = "TubesResults";

        /// <summary>
        /// The samples results data source name.
        /// </summary>
        private const string SamplesResultsDataSourceName = "SamplesResults";

        /// <summary>
        /// The group results data source name.
        /// </summary>
        private const string GroupResultsDataSourceName = "GroupResults";

        /// <summary>
        /// The specific settings data source name.
        /// </summary>
        private const string SpecificSettingsDataSourceName = "PluginSpecificAnalysisSettings";

        /// <summary>
        /// The bar plot by sample data source.
        /// </summary>
        private const string BarPlotBySampleDataSource = "BarPlotBySample";

        /// <summary>
        /// The bar plot by target data source.
        /// </summary>
        private const string BarPlotByTargetDataSource = "BarPlotByTarget";

        /// <summary>
        /// The bar plot group by Target data source.
        /// </summary>
        private const string BarPlotGroupByTargetDataSource = "BarPlotGroupByTarget";

        /// <summary>
        /// The bar plot group by Group data source.
        /// </summary>
        private const string BarPlotGroupByGroupDataSource = "BarPlotGroupByGroup";

        /// <summary>
        /// The reference gene plot data source.
        /// </summary>
        private const string ReferenceGenePlot = "ReferenceGenePlot";

        /// <summary>
        /// The targets efficiency data source name.
        /// </summary>
        private const string TargetsEfficiencyDataSourceName = "TargetsEfficiency";

        /// <summary>
        /// The localized gene expression tubes results data source name.
        /// </summary>
        private const string LocalizedGeneExpressionTubesResultsDataSourceName = "GeneExpressionTubesResults";

        /// <summary>
        /// The localized gene expression samples results data source name.
        /// </summary>
        private const string LocalizedGeneExpressionSamplesResultsDataSourceName = "GeneExpressionSamplesResults";

        /// <summary>
        /// The localized gene expression group results data source name.
        /// </summary>
        private const string LocalizedGeneExpressionGroupResultsDataSourceName = "GeneExpressionGroupResults";

        /// <summary>
        /// The localized gene expression plugin specific analysis settings data source name.
        /// </summary>
        private const string LocalizedGeneExpressionPluginSpecificAnalysisSettingsDataSourceName = "GeneExpressionPluginSpecificAnalysisSettings";

        /// <summary>
        /// The localized gene expression bar plot by Target data source name.
        /// </summary>
        private const string LocalizedGeneExpressionBarPlotByTargetDataSourceName = "GeneExpressionBarPlotByTarget";

        /// <summary>
        /// The localized gene expression bar plot by sample data source name.
        /// </summary>
        private const string LocalizedGeneExpressionBarPlotBySampleDataSourceName = "GeneExpressionBarPlotBySample";

        /// <summary>
        /// The localized gene expression bar plot group by Target data source name.
        /// </summary>
        private const string LocalizedGeneExpressionBarPlotGroupByTargetDataSourceName = "GeneExpressionBarPlotGroupByTarget";

        /// <summary>
        /// The localized gene expression bar plot group by Group data source name.
        /// </summary>
        private const string LocalizedGeneExpressionBarPlotGroupByGroupDataSourceName = "GeneExpressionBarPlotGroupByGroup";

        /// <summary>
        /// The localized gene expression bar plot group reference gene plot data source name.
        /// </summary>
        private const string LocalizedGeneExpressionReferenceGenePlotDataSourceName = "GeneExpressionReferenceGenePlot";

        /// <summary>
        /// The localized gene expression targets efficiency data source name.
        /// </summary>
        private const string LocalizedGeneExpressionTargetsEfficiencyDataSourceName = "GeneExpressionTargetsEfficiency";

        /// <summary>
        /// The number of decimals
        /// </summary>
        private const int NumberOfDecimals = 2;

        /// <summary>
        /// The unity container
        /// </summary>
        private readonly IUnityContainer unityContainer;

        /// <summary>
        /// The relative quantity plot view model
        /// </summary>
        private readonly IRelativeQuantityPlotViewModel relativeQuantityPlotViewModel;

        /// <summary>
        /// Enumeration values to string converter
        /// </summary>
        private readonly EnumValueToStringConverter enumValueToStringConverter = new EnumValueToStringConverter();

        /// <summary>
        /// Nullable number format converter
        /// </summary>
        private readonly NullableNumberFormatConverter nullableNumberFormatConverter = new NullableNumberFormatConverter();

        /// <summary>
        /// The constants settings
        /// </summary>
        private readonly IConstantsService constantsService;

        /// <summary>
        /// The image generation service
        /// </summary>
        private readonly IImageGenerationService imageGenerationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneExpressionReportService" /> class.
        /// </summary>
        /// <param name="container">
        /// The unity container.
        /// </param>
        /// <param name="relativeQuantityPlotViewModel">
        /// The relative quantity plot view model.
        /// </param>
        /// <param name="constantsService">
        /// The constants service.
        /// </param>
        /// <param name="imageGenerationService">
        /// The image generation service.
        /// </param>
        public GeneExpressionReportService(IUnityContainer container, IRelativeQuantityPlotViewModel relativeQuantityPlotViewModel, IConstantsService constantsService, IImageGenerationService imageGenerationService)
        {
            this.unityContainer = container;
            this.relativeQuantityPlotViewModel = relativeQuantityPlotViewModel;
            this.constantsService = constantsService;
            this.imageGenerationService = imageGenerationService;
        }

        /// <summary>
        /// Adds the empty gene expression report data sources.
        /// </summary>
        /// <param name="dataSources">
        /// The data sources.
        /// </param>
        public void AddEmptyGeneExpressionReportDataSources(Dictionary<string, ReportDataSource> dataSources)
        {
            // Registers every table the report binds to, under the same names as the filled
            // version and with the same row types, except that the tubes table here uses
            // TubeResultsData. This way the report definition can be rendered without an analysis.
            var tubesResultsData = new ReportDataSource(LocalizedGeneExpressionTubesResultsDataSourceName, new List<TubeResultsData>());
            var samplesResultsData = new ReportDataSource(LocalizedGeneExpressionSamplesResultsDataSourceName, new List<SampleResultsData>());
            var groupResultsData = new ReportDataSource(LocalizedGeneExpressionGroupResultsDataSourceName, new List<GroupResultsData>());
            var specificSettingsData = new ReportDataSource(LocalizedGeneExpressionPluginSpecificAnalysisSettingsDataSourceName, new List<GeneExpressionSpecificAnalysisSettings>());

            // Like the filled version, this throws when any of these names is already in the
            // dictionary.
            dataSources.Add(LocalizedGeneExpressionTubesResultsDataSourceName, tubesResultsData);
            dataSources.Add(LocalizedGeneExpressionSamplesResultsDataSourceName, samplesResultsData);
            dataSources.Add(LocalizedGeneExpressionGroupResultsDataSourceName, groupResultsData);
            dataSources.Add(LocalizedGeneExpressionPluginSpecificAnalysisSettingsDataSourceName, specificSettingsData);

            var barPlotByTarget = new ReportDataSource(LocalizedGeneExpressionBarPlotByTargetDataSourceName, new List<GeneExpressionBarPlot>());
            var barPlotBySample = new ReportDataSource(LocalizedGeneExpressionBarPlotBySampleDataSourceName, new List<GeneExpressionBarPlot>());
            var barPlotGroupByTarget = new ReportDataSource(LocalizedGeneExpressionBarPlotGroupByTargetDataSourceName, new List<GeneExpressionBarPlot>());
            var barPlotGroupByGroup = new ReportDataSource(LocalizedGeneExpressionBarPlotGroupByGroupDataSourceName, new List<GeneExpressionBarPlot>());
            var referenceGenePlotData = new ReportDataSource(LocalizedGeneExpressionReferenceGenePlotDataSourceName, new List<GeneExpressionBarPlot>());
            dataSources.Add(LocalizedGeneExpressionBarPlotByTargetDataSourceName, barPlotByTarget);
            dataSources.Add(LocalizedGeneExpressionBarPlotBySampleDataSourceName, barPlotBySample);
            dataSources.Add(LocalizedGeneExpressionBarPlotGroupByTargetDataSourceName, barPlotGroupByTarget);
            dataSources.Add(LocalizedGeneExpressionBarPlotGroupByGroupDataSourceName, barPlotGroupByGroup);
            dataSources.Add(LocalizedGeneExpressionReferenceGenePlotDataSourceName, referenceGenePlotData);
            var targetEfficiencyData = new ReportDataSource(LocalizedGeneExpressionTargetsEfficiencyDataSourceName, new List<TargetEfficiencyData>());
            dataSources.Add(LocalizedGeneExpressionTargetsEfficiencyDataSourceName, targetEfficiencyData);
        }

        /// <summary>
        /// Adds the gene expression report data sources.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="referenceGeneTargets">
        /// The reference gene targets.
        /// </param>
        /// <param name="dataSources">
        /// The data sources.
        /// </param>
        public void AddGeneExpressionReportDataSources(GeneExpressionAnalysis analysis, IList<Target> referenceGeneTargets, Dictionary<string, ReportDataSource> dataSources)
        {
            // Dictionary.Add throws ArgumentException on a key that is already there, so this
            // method and AddEmptyGeneExpressionReportDataSources must not both run against the
            // same dictionary, and neither may run twice on it. The keys match the data source
            // names, so the report definition finds each table by the same string.
            dataSources.Add(LocalizedGeneExpressionTubesResultsDataSourceName, this.GetTubesResults(analysis, LocalizedGeneExpressionTubesResultsDataSourceName));
            dataSources.Add(LocalizedGeneExpressionSamplesResultsDataSourceName, this.GetSamplesResults(analysis, LocalizedGeneExpressionSamplesResultsDataSourceName));
            dataSources.Add(LocalizedGeneExpressionGroupResultsDataSourceName, this.GetGroupResults(analysis, LocalizedGeneExpressionGroupResultsDataSourceName));
            dataSources.Add(LocalizedGeneExpressionPluginSpecificAnalysisSettingsDataSourceName, this.GetSpecificAnalysisSetting(analysis, LocalizedGeneExpressionPluginSpecificAnalysisSettingsDataSourceName));
            // The four bar plot tables below all draw on the one shared relative quantity view
            // model. Its analysis, scale and axis label have to be set before any of them runs, or
            // the images are drawn from whatever state the view model held last.
            this.relativeQuantityPlotViewModel.GeneExpressionAnalysis = analysis;
            this.relativeQuantityPlotViewModel.SelectedGeneExpressionScale = GeneExpressionScale.Logarithmic2;
            this.relativeQuantityPlotViewModel.YAxisLabel = Labels.Enum_ScaleRepresentation_Logarithmic2;
            // Each bar plot call overwrites ResultsAndGrouping on the shared view model and leaves
            // it that way. The order of these calls therefore decides the state the view model is
            // left in when this method returns.
            dataSources.Add(LocalizedGeneExpressionBarPlotBySampleDataSourceName, this.GetBarPlotBySamples(analysis, LocalizedGeneExpressionBarPlotBySampleDataSourceName));
            dataSources.Add(LocalizedGeneExpressionBarPlotByTargetDataSourceName, this.GetBarPlotByTargets(analysis, LocalizedGeneExpressionBarPlotByTargetDataSourceName));
            dataSources.Add(LocalizedGeneExpressionBarPlotGroupByTargetDataSourceName, this.GetBarPlotGroupByTarget(analysis, LocalizedGeneExpressionBarPlotGroupByTargetDataSourceName));
            dataSources.Add(LocalizedGeneExpressionBarPlotGroupByGroupDataSourceName, this.GetBarPlotGroupByGroup(analysis, LocalizedGeneExpressionBarPlotGroupByGroupDataSourceName));
            dataSources.Add(LocalizedGeneExpressionReferenceGenePlotDataSourceName, this.GetReferenceGenePlot(analysis, referenceGeneTargets, LocalizedGeneExpressionReferenceGenePlotDataSourceName));
            // This call uses the constant table name directly, unlike the others, which pass it
            // in. Renaming it means changing it in GetTargetsEfficiency too.
            dataSources.Add(LocalizedGeneExpressionTargetsEfficiencyDataSourceName, this.GetTargetsEfficiency(analysis));
        }

        /// <summary>
        /// Gets the targets efficiency.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <returns>
        /// The report data source
        /// </returns>
        private ReportDataSource GetTargetsEfficiency(GeneExpressionAnalysis analysis)
        {
            var targetEfficiency = new List<TargetEfficiencyData>();

            // Record numbers follow the order of the settings' efficiencies, starting at 0.
            int counter = 0;
            foreach (Efficiency efficiency in analysis.GeneExpressionSettings.Efficiencies)
            {
                // Turns an amplification factor into a percent above doubling and truncates toward
                // zero. For example, 1.957 gives 95.7 and then 95, and 2.0 gives 100. A result
                // that lands just below a whole number in floating point drops by one. A null
                // value stays null and prints as the empty symbol.
                int? efficiencyPercentage = efficiency.EfficiencyValue == null
                    ? (int?)null
                    : (int)(efficiency.EfficiencyValue * 100 - 100);

                // The int? widens to double?, so the percentage goes through the same scientific
                // two-decimal formatting as every other number in the report.
                var efficiencyString = this.FormatNullable(efficiencyPercentage);
                var targetType = efficiency.Target.TargetType.ToString();
                targetEfficiency.Add(new TargetEfficiencyData { RecordNumber = counter++, Target = efficiency.Target.Name, TargetEfficiency = efficiencyString, TargetType = targetType });
            }

            return new ReportDataSource(LocalizedGeneExpressionTargetsEfficiencyDataSourceName, targetEfficiency);
        }

        /// <summary>
        /// Gets the reference gene plot.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="referenceGeneTargets">
        /// The reference gene targets.
        /// </param>
        /// <param name="dataSourceName">
        /// Name of the data source.
        /// </param>
        /// <returns>
        /// The report data source.
        /// </returns>
        private ReportDataSource GetReferenceGenePlot(GeneExpressionAnalysis analysis, IList<Target> referenceGeneTargets, string dataSourceName)
        {
            var geneExpressionBarPlots = new List<GeneExpressionBarPlot>();
            // With a null or empty reference gene list the table is still registered, just with no
            // rows.
            if (referenceGeneTargets != null && referenceGeneTargets.Any())
            {
                // Every TubeSampleGroupType except Undefined, in declaration order, so the report
                // gets one section per grouping in a fixed sequence.
                var tubeSampleGroupTypeList = Enum.GetValues(typeof(TubeSampleGroupType)).Cast<TubeSampleGroupType>().Where(x => x != TubeSampleGroupType.Undefined).ToList();
                var counter = 0;
                foreach (TubeSampleGroupType tubeSampleGroupType in tubeSampleGroupTypeList)
                {
                    // A fresh view model is resolved for each grouping, with EndResult overridden
                    // to int.MinValue and the analysis passed in. It is then reused for every
                    // reference gene in that grouping, so the selected target is replaced on each
                    // pass.
                    var referenceGenePlotViewModel = this.unityContainer.Resolve<IReferenceGenePlotViewModel>(new ParameterOverrides { { "aggregatedResultsControllerId", int.MinValue }, { "geneExpressionAnalysis", analysis } });
                    referenceGenePlotViewModel.SelectedGrouping = tubeSampleGroupType;

                    foreach (var referenceGene in referenceGeneTargets)
                    {
                        // A new view is resolved for each reference gene, so the series from one
                        // gene never show up in the next gene's image.
                        var referenceGenePlotView = this.unityContainer.Resolve<IReferenceGenePlotView>();
                        referenceGenePlotView.ConfigureReportService();
                        referenceGenePlotView.ViewModel = referenceGenePlotViewModel;
                        referenceGenePlotView.SetYAxisLabel(referenceGenePlotViewModel.YAxisLabel);
                        referenceGenePlotViewModel.SelectedTargets = new System.Collections.ObjectModel.ObservableCollection<Target> { referenceGene };
                        // The view model must recompute after SelectedTargets changes and before
                        // the legend and series are read. Otherwise the image shows the previous
                        // gene.
                        referenceGenePlotViewModel.NotifyGroupOrSelectedTargetsHasChanged();
                        referenceGenePlotView.SetLegendItemsSource(referenceGenePlotViewModel.TargetLegends);
                        referenceGenePlotView.AddDataSeries(referenceGenePlotViewModel);
                        // A row is added only when a plot is available, and only such rows use up
                        // a record number. The numbers stay consecutive across groupings and
                        // genes, starting at 0.
                        if (referenceGenePlotViewModel.IsReferenceGenePlotAvailable)
                        {
                            var entry = new GeneExpressionBarPlot
                            {
                                RecordNumber = counter++,
                                Grouping = (string)this.enumValueToStringConverter.Convert(tubeSampleGroupType, typeof(string), null, null),
                                SelectedTargetName = referenceGene.Name,
                                BarPlotImage = referenceGenePlotView.CreateImage()
                            };
                            geneExpressionBarPlots.Add(entry);
                        }
                    }
                }
            }

            return new ReportDataSource(dataSourceName, geneExpressionBarPlots);
        }

        /// <summary>
        /// Gets the bar plot group by group.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="dataSourceName">
        /// Name of the data source.
        /// </param>
        /// <returns>
        /// The report data source.
        /// </returns>
        private ReportDataSource GetBarPlotGroupByGroup(GeneExpressionAnalysis analysis, string dataSourceName)
        {
            var geneExpressionBarPlots = new List<GeneExpressionBarPlot>();

            // Group plots are built only when there are aggregated group results. The sample plots
            // are always attempted.
            if (analysis.AggregatedGroupsResults.Any())
            {
                this.relativeQuantityPlotViewModel.ResultsAndGrouping = GeneExpressionResultsAndGrouping.GroupsResultsByGroup;
                this.AddBarPlotsPerTarget(analysis, geneExpressionBarPlots);
            }

            return new ReportDataSource(dataSourceName, geneExpressionBarPlots);
        }

        /// <summary>
        /// Gets the bar plot group by target.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="dataSourceName">
        /// Name of the data source.
        /// </param>
        /// <returns>
        /// The report data source.
        /// </returns>
        private ReportDataSource GetBarPlotGroupByTarget(GeneExpressionAnalysis analysis, string dataSourceName)
        {
            var geneExpressionBarPlots = new List<GeneExpressionBarPlot>();
            if (analysis.AggregatedGroupsResults.Any())
            {
                this.relativeQuantityPlotViewModel.ResultsAndGrouping = GeneExpressionResultsAndGrouping.GroupsResultsByTarget;
                this.AddBarPlotsPerTarget(analysis, geneExpressionBarPlots);
            }

            return new ReportDataSource(dataSourceName, geneExpressionBarPlots);
        }

        /// <summary>
        /// Gets the bar plot by targets.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="dataSourceName">
        /// Name of the data source.
        /// </param>
        /// <returns>
        /// The report data source.
        /// </returns>
        private ReportDataSource GetBarPlotByTargets(GeneExpressionAnalysis analysis, string dataSourceName)
        {
            var geneExpressionBarPlots = new List<GeneExpressionBarPlot>();
            this.relativeQuantityPlotViewModel.ResultsAndGrouping = GeneExpressionResultsAndGrouping.SamplesResultsByTarget;
            this.AddBarPlotsPerTarget(analysis, geneExpressionBarPlots);

            return new ReportDataSource(dataSourceName, geneExpressionBarPlots);
        }

        /// <summary>
        /// Gets the bar plot by samples.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="dataSourceName">
        /// Name of the data source.
        /// </param>
        /// <returns>
        /// The report data source.
        /// </returns>
        private ReportDataSource GetBarPlotBySamples(GeneExpressionAnalysis analysis, string dataSourceName)
        {
            var geneExpressionBarPlots = new List<GeneExpressionBarPlot>();

            this.relativeQuantityPlotViewModel.ResultsAndGrouping = GeneExpressionResultsAndGrouping.SamplesResultsBySample;
            this.AddBarPlotsPerTarget(analysis, geneExpressionBarPlots);

            return new ReportDataSource(dataSourceName, geneExpressionBarPlots);
        }

        /// <summary>
        /// Gets the specific analysis setting.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="dataSourceName">
        /// Name of the data source.
        /// </param>
        /// <returns>
        /// The report data source.
        /// </returns>
        private ReportDataSource GetSpecificAnalysisSetting(GeneExpressionAnalysis analysis, string dataSourceName)
        {
            var data = new List<GeneExpressionSpecificAnalysisSettings>();
            // There is always exactly one settings row. CalibratorSample must be set or this
            // dereference throws. The reference gene names are joined with "; ", for example "A;
            // B", and an empty list gives an empty string.
            var specificSetting = new GeneExpressionSpecificAnalysisSettings
            {
                CalibratorSample = analysis.GeneExpressionSettings.CalibratorSample.Name,
                ReferenceGene = string.Join("; ", analysis.GeneExpressionSettings.ReferenceGenes.Select(refGene => refGene.Name).ToArray()),
            };

            data.Add(specificSetting);
            return new ReportDataSource(dataSourceName, data);
        }

        /// <summary>
        /// Gets the group results.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="dataSourceName">
        /// Name of the data source.
        /// </param>
        /// <returns>
        /// The report data source.
        /// </returns>
        private ReportDataSource GetGroupResults(GeneExpressionAnalysis analysis, string dataSourceName)
        {
            var groupResultsDatas = new List<GroupResultsData>();
            // Record numbers run on across all groups rather than restarting per group. Two groups
            // with two details each get 0 to 3.
            int counter = 0;
            foreach (AggregatedGroupResults aggregatedGroupResult in analysis.AggregatedGroupsResults)
            {
                var group = aggregatedGroupResult.Group.Name;
                foreach (AggregatedGeneExpressionGroupDetails groupDetail in aggregatedGroupResult.AggregatedGroupDetails)
                {
                    groupResultsDatas.Add(new GroupResultsData
                    {
                        RecordNumber = counter++,
                        SampleGroup = group,
                        TargetName = groupDetail.AssociatedTarget.Name,
                        AcquisitionPointId = groupDetail.AssociatedAcquisition.AcquisitionPointID,
                        AcquisitionName = groupDetail.AssociatedAcquisition.Name,
                        CqMean = this.FormatNullable(groupDetail.CqMean),
                        CqStandardDeviation = this.FormatNullable(groupDetail.CqSd),
                        RelativeQuantityMean = this.FormatNullable(groupDetail.RqMean),
                        RelativeQuantityStandardDeviation = this.FormatNullable(groupDetail.RqSd)
                    });
                }
            }

            return new ReportDataSource(dataSourceName, groupResultsDatas);
        }

        /// <summary>
        /// Adds the bar plots per target.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="geneExpressionBarPlots">
        /// The gene expression bar plots.
        /// </param>
        private void AddBarPlotsPerTarget(GeneExpressionAnalysis analysis, List<GeneExpressionBarPlot> geneExpressionBarPlots)
        {
            // Produces one image per target keyed in FluorescenceThreshold, in that dictionary's
            // enumeration order, and skips internal controls. The entries carry only the image,
            // with no record number or target name, so the report relies on their order.
            foreach (Target target in analysis.FluorescenceThreshold.Keys)
            {
                if (target.TargetType != TargetType.IC)
                {
                    // The view model has to be narrowed to this single target and refilled before
                    // the view is resolved and asked for its series.
                    this.UpdateRqPlotForAvailableTargets(analysis, target);
                    IRelativeQuantityPlotView adaptedRelativeQuantityPlotView = this.unityContainer.Resolve<IRelativeQuantityPlotView>();
                    adaptedRelativeQuantityPlotView.ViewModel = this.relativeQuantityPlotViewModel;
                    adaptedRelativeQuantityPlotView.SetYAxisLabel(this.relativeQuantityPlotViewModel.YAxisLabel);

                    // The view is set up for report output before its series are added and the
                    // image is captured.
                    adaptedRelativeQuantityPlotView.ConfigureReportService();
                    adaptedRelativeQuantityPlotView.AddDataSeries(this.relativeQuantityPlotViewModel);
                    var entry = new GeneExpressionBarPlot { BarPlotImage = adaptedRelativeQuantityPlotView.CreateImage() };
                    geneExpressionBarPlots.Add(entry);
                }
            }
        }

        /// <summary>
        /// Updates the relative quantity plot for adapted targets.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="target">
        /// The target.
        /// </param>
        private void UpdateRqPlotForAvailableTargets(GeneExpressionAnalysis analysis, Target target)
        {
            // Only the current target is offered, already marked as selected, so every plot shows
            // exactly one target.
            this.relativeQuantityPlotViewModel.AvailableTargets = new System.Collections.ObjectModel.ObservableCollection<SelectableTarget> { new SelectableTarget(target) { IsSelected = true } };
            if (analysis.Replicates != null)
            {
                // Keeps the replicates flagged for gene expression display whose sample results
                // belong to the selected target. When Replicates is null, FilteredReplicates is
                // left as it was.
                this.relativeQuantityPlotViewModel.FilteredReplicates = new System.Collections.ObjectModel.ObservableCollection<Replicate>(analysis.Replicates.Where(x => x.ShowGeneExpressionResults && this.relativeQuantityPlotViewModel.AvailableTargets.Any(t => t.Target == x.SampleResults.Target && t.IsSelected)).ToList());
            }

            // FillResults has to run last, after both the targets and the replicates are set,
            // because it reads them.
            this.relativeQuantityPlotViewModel.FillResults(false);
        }

        /// <summary>
        /// Gets the samples results.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="dataSourceName">
        /// Name of the data source.
        /// </param>
        /// <returns>
        /// The report data source.
        /// </returns>
        private ReportDataSource GetSamplesResults(GeneExpressionAnalysis analysis, string dataSourceName)
        {
            var samplesResultsData = new List<SampleResultsData>();
            // A null analysis or one with no replicates gives an empty table rather than an
            // exception here.
            if (analysis != null && analysis.Replicates.Any())
            {
                var replicates = analysis.Replicates;
                // A SelectedState of null counts as not selected.
                var selectedReplicates = new List<Replicate>(replicates.Where(x => x.SampleResults.SelectedState ?? false));
                if (selectedReplicates.Any())
                {
                    foreach (var replicate in selectedReplicates)
                    {
                        var sampleResults = replicate.SampleResults;
                        var sampleBioGroups = sampleResults.Sample.BiologicalGroups.Select(biologicalGroup => biologicalGroup.Name).ToList();
                        // The enum label uses CurrentUICulture, while the numbers in
                        // FormatNullable use CurrentCulture. The two can differ.
                        var sampleType = (string)this.enumValueToStringConverter.Convert(sampleResults.Sample.SampleType, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture);
                        var sampleResultsData = new SampleResultsData
                        {
                            FirstTubeNumber = sampleResults.GroupedTubes.Min(x => x.Position),
                            SampleName = sampleResults.Sample.Name,
                            SampleGroups = string.Join(", ", sampleBioGroups),
                            SampleType = sampleType,
                            TargetName = sampleResults.Target.Name,
                            AcquisitionPointId = sampleResults.Acquisition.AcquisitionPointID,
                            AcquisitionName = sampleResults.Acquisition.Name,
                            CqMean = sampleResults.CqMeanDisplay,
                            CqStandardDeviation = sampleResults.CqStandardDeviationDisplay,
                            DeltaCq = this.FormatNullable(replicate.DeltaCq),
                            RelativeQuantity = this.FormatNullable(replicate.RelativeQuantity),
                            RelativeQuantityMin = this.FormatNullable(replicate.RelativeQuantityMin),
                            RelativeQuantityMax = this.FormatNullable(replicate.RelativeQuantityMax)
                        };
                        samplesResultsData.Add(sampleResultsData);
                    }
                }
            }

            return new ReportDataSource(dataSourceName, samplesResultsData);
        }

        /// <summary>
        /// Gets the tubes results.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <param name="dataSourceName">
        /// Name of the data source.
        /// </param>
        /// <returns>
        /// The report data source.
        /// </returns>
        private ReportDataSource GetTubesResults(GeneExpressionAnalysis analysis, string dataSourceName)
        {
            var tubesResultsData = new List<GeneExpressionTubeResultsData>();
            // A null analysis, no tube results or no selected tubes all give an empty table.
            if (analysis != null && analysis.AnalysisTubeResults.Any())
            {
                var analysisTubeResults = analysis.AnalysisTubeResults;
                // The selected tube results are cast to ExtendedTubeResults. Any selected result
                // of another type throws InvalidCastException.
                var filteredTubeResults = new List<ExtendedTubeResults>(analysisTubeResults.Where(analysisResult => analysisResult.Tube.IsSelected).Cast<ExtendedTubeResults>());
                if (filteredTubeResults.Any())
                {
                    // The acquisition list comes from the first selected tube and is applied to
                    // all of them, so every tube is expected to share the same acquisitions. Only
                    // acquisitions that come from the thermocycler become rows.
                    var acquisitions = filteredTubeResults.First().Tube.AcquisitionInformations;
                    var displayedAudRelatedAcquisition = new List<AcquisitionInformation>(acquisitions.Where(x => x.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling));
                    // Rows come out tube by tube, and within each tube in the order of the
                    // acquisitions.
                    foreach (ExtendedTubeResults tubeResult in filteredTubeResults)
                    {
                        var associatedSamplesResuls = tubeResult.AssociatedSamplesResults;
                        foreach (var acquisition in displayedAudRelatedAcquisition)
                        {
                            this.AddTubeResultsData(acquisition, tubeResult, associatedSamplesResuls, tubesResultsData);
                        }
                    }
                }
            }

            return new ReportDataSource(dataSourceName, tubesResultsData);
        }

        /// <summary>
        /// Adds the tube results data.
        /// </summary>
        /// <param name="acquisition">
        /// The acquisition.
        /// </param>
        /// <param name="tubeResult">
        /// The tube result.
        /// </param>
        /// <param name="associatedSampleResuls">
        /// The associated sample results list.
        /// </param>
        /// <param name="tubesResultsTable">
        /// The tubes results table.
        /// </param>
        private void AddTubeResultsData(AcquisitionInformation acquisition, TubeResults tubeResult, IEnumerable<SampleResults> associatedSampleResuls, ICollection<GeneExpressionTubeResultsData> tubesResultsTable)
        {
            // A tube with no quantification result for this acquisition point gets no row, so a
            // tube can have fewer rows than there are acquisitions.
            var correspondingQR = tubeResult.QuantificationResults.FirstOrDefault(x => x.Target.AcquisitionPointId == acquisition.Acquisition.AcquisitionPointID);
            if (correspondingQR == null)
            {
                return;
            }

            var sampleType = (string)this.enumValueToStringConverter.Convert(tubeResult.Tube.Sample.SampleType, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture);
            var groupTypes = tubeResult.Tube.Sample.BiologicalGroups.Select(biologicalGroup => biologicalGroup.Name).ToList();

            // First throws when no sample result matches both the tube's sample and the
            // acquisition point. A matching entry has to exist in the associated sample results.
            var sampleResult = associatedSampleResuls.First(x => x.Sample == tubeResult.Tube.Sample && x.Acquisition.AcquisitionPointID == acquisition.Acquisition.AcquisitionPointID);

            var resultData = new GeneExpressionTubeResultsData
            {
                TubeColorImage = this.imageGenerationService.GenerateRectangleImage(tubeResult.Tube.Color),
                TubeNumber = tubeResult.Tube.Position,
                TubeName = tubeResult.Tube.Sample.Name,
                SampleGroups = groupTypes.Count > 0 ? string.Join(", ", groupTypes) : null,
                TubeType = sampleType,
                TargetName = correspondingQR.Target.Name,
                AcquisitionPointId = acquisition.Acquisition.AcquisitionPointID,
                AcquisitionName = acquisition.Acquisition.Name,
                Cq = correspondingQR.CqValueDisplay,
                TakeOff = correspondingQR.TakeOffPointDisplay,
                Efficiency = correspondingQR.EfficiencyDisplay,
                SampleCq = sampleResult.CqMeanDisplay,
                SampleSd = sampleResult.CqStandardDeviationDisplay,
                Comment = tubeResult.Tube.Comment
            };

            // Melt results are optional. Without one, MeltTemperatures is left unset.
            var meltResult = tubeResult.MeltResults.FirstOrDefault(x => x.Target.AcquisitionPointId == acquisition.Acquisition.AcquisitionPointID);
            if (meltResult != null)
            {
                resultData.MeltTemperatures = meltResult.MeltPeaksDisplay;
            }

            tubesResultsTable.Add(resultData);
        }

        /// <summary>
        /// Formats the nullable.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// Converted nullable value to a string.
        /// </returns>
        private string FormatNullable(double? value)
        {
            // Formats in scientific notation with two decimals, using the current culture. The
            // constants service's empty symbol is passed as the converter parameter for values
            // with nothing to show.
            return (string)this.nullableNumberFormatConverter.Convert(new object[] { value, FloatingNumberFormat.Scientific, NumberOfDecimals }, typeof(string), this.constantsService.EmptySymbol, System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
