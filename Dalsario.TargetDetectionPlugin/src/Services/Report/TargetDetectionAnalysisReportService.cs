/*
 * Builds the flat row lists behind a Microsoft.Reporting.WinForms report for a target detection
 * analysis and adds each list to a caller-supplied dictionary of ReportDataSource objects. Three
 * public entry points cover analysis results (per-tube rows and per-assay rows), the list of used
 * template files, and the settings (assay groupings, target rules, assay rules). Each data source
 * is keyed by a caller prefix plus a fixed suffix. Private builders turn the analysis and settings
 * objects into row objects, format enums in the current UI culture, put the constants service's
 * empty symbol in place of missing text, and ask the color control service for images. Between
 * calls the service holds only its injected services and its two converters.
 */
namespace Dalsario.TargetDetectionPlugin.Services.Report
{
    using Common.Converters.Core;
    using DataTypes;
    using Microsoft.Reporting.WinForms;
    using ObjectModel.DataSources;
    using Ralsatra.ApplicationFramework.Presentation.Converters;
    using Resources;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using Converters;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.DataTypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.TargetDetectionPlugin.ObjectModel;

    public class TargetDetectionAnalysisReportService : ITargetDetectionAnalysisReportService
    {
        /// <summary>
        /// Suffixes appended to the caller's prefix to form both the dictionary key and the
        /// ReportDataSource name. For example, prefix "TD" gives "TDTubesResults". The report
        /// definition must use the same names to bind its datasets.
        /// </summary>
        private const string TubesResultsDataSourceKeySuffix = "TubesResults";
        private const string AssayResultsDataSourceKeySuffix = "AssayResults";
        private const string UsedTemplatesDataSourceKeySuffix = "UsedTemplates";
        private const string AssayGroupingDataSourceKeySuffix = "AssayGrouping";
        private const string TargetRulesDataSourceKeySuffix = "TargetRules";
        private const string AssayRulesDataSourceKeySuffix = "AssayRules";

        private readonly IConstantsService _constantsService;
        private readonly IMultipleColorControlService _multipleTargetColorControlService;
        /// <summary>
        /// The converters are created once per service instance and reused for every row. They turn
        /// enum values into display text in the current UI culture.
        /// </summary>
        private readonly AttributedEnumValueToStringConverter _attributedEnumValueToStringConverter;
        private readonly SampleTypeToStringConverter _sampleTypeToStringConverter;

        public TargetDetectionAnalysisReportService(IConstantsService constantsService, IMultipleColorControlService multipleTargetColorControlService)
        {
            _attributedEnumValueToStringConverter = new AttributedEnumValueToStringConverter();
            _sampleTypeToStringConverter = new SampleTypeToStringConverter();
            _constantsService = constantsService;
            _multipleTargetColorControlService = multipleTargetColorControlService;
        }

        /// <summary>
        /// Adds the per-tube and per-assay result sets. Dictionary.Add throws ArgumentException if
        /// a key already exists, so calling this twice with the same prefix on the same dictionary
        /// fails on the second call. A null analysis still adds both keys, each with an empty list.
        /// </summary>
        public void AddReportDataPayload(string dataSourceNamePrefix, Dictionary<string, ReportDataSource> dataSources, TargetDetectionAnalysis targetDetectionAnalysis)
        {
            var tubesResultDataSourceKey = dataSourceNamePrefix + TubesResultsDataSourceKeySuffix;
            var assayResultsDataSourceKey = dataSourceNamePrefix + AssayResultsDataSourceKeySuffix;

            dataSources.Add(tubesResultDataSourceKey, new ReportDataSource(tubesResultDataSourceKey, (IEnumerable<TargetDetectionTubeResultsData>)GetTubesResults(targetDetectionAnalysis)));
            dataSources.Add(assayResultsDataSourceKey, new ReportDataSource(assayResultsDataSourceKey, (IEnumerable<AssayResultsData>)GetAssayResultsDatas(targetDetectionAnalysis)));
        }

        /// <summary>
        /// Emits one row per selected, non-blank tube and sample-data acquisition that has a
        /// matching quantification result. A tube with several assay rule results gets one row per
        /// result that covers each target.
        /// </summary>
        private List<TargetDetectionTubeResultsData> GetTubesResults(TargetDetectionAnalysis targetDetectionAnalysis)
        {
            var result = new List<TargetDetectionTubeResultsData>();
            // Turns each tube's upstream status into the value stored on every row written for
            // that tube.
            var converter = new UpstreamStatusToBitmapImageConverter();

            if (targetDetectionAnalysis != null && targetDetectionAnalysis.AnalysisTubeResults.Any())
            {
                // Only tubes that are selected and whose sample type is not NotInUse are reported.
                // If none remain, the method returns an empty list.
                var analysisTubeResults = targetDetectionAnalysis.AnalysisTubeResults.Where(analysisResult => analysisResult.Tube.Sample.SampleType != SampleType.NotInUse && analysisResult.Tube.IsSelected).ToList();

                if (analysisTubeResults.Any())
                {
                    // The cycling acquisitions are taken from the first remaining tube only, and
                    // that same list drives the loop for every tube. A tube then gets rows only
                    // for acquisitions whose acquisition point matches one of its own
                    // quantification results.
                    var acquisitions = analysisTubeResults.First().Tube.AcquisitionInformations.Where(x => x.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling).ToList();
                    foreach (var analysisTubeResult in analysisTubeResults)
                    {
                        var upstreamStatus = converter.GetByteTable(analysisTubeResult.Tube.UpstreamStatus);
                        // These are the assay rule results for this tube's position. They decide
                        // below whether rows are keyed by assay rule result or by assay
                        // assignment.
                        var assayRuleResults = targetDetectionAnalysis.AssayRuleResults.ToList().Where(x => x.TubePosition == analysisTubeResult.Tube.Position).ToList();
                        var comment = analysisTubeResult.Tube.Comment;

                        foreach (var acquisition in acquisitions)
                        {
                            var target = acquisition.Target;
                            var quantificationResultDetails = analysisTubeResult.QuantificationResults.FirstOrDefault(quantificationdetails => quantificationdetails.Target.AcquisitionPointId == acquisition.Acquisition.AcquisitionPointID);

                            // Acquisitions without a quantification result for their acquisition
                            // point produce no row at all.
                            if (quantificationResultDetails != null)
                            {
                                var biologicalGroupNames = analysisTubeResult.Tube.Sample.BiologicalGroups.Select(biologicalGroup => biologicalGroup.Name).ToList();
                                // The tube's biological group names are joined into one cell. A
                                // sample with no groups gives an empty string here, not the empty
                                // symbol.
                                var biologicalGroups = string.Join(Labels.Space, biologicalGroupNames);
                                var sampleType =
                                    (string)_attributedEnumValueToStringConverter.Convert(
                                        analysisTubeResult.Tube.Sample.SampleType, typeof(string), null,
                                        CultureInfo.CurrentUICulture);

                                // The flags come from the first assay rule result that covers this
                                // target. Those same flags are then written on the row for every
                                // assay rule result of the tube that covers the target.
                                if (assayRuleResults.Any(x => x.TargetResults.Any(t => t.Target == target)))
                                {
                                    var targetAssayRuleResult = assayRuleResults
                                        .Where(x => x.TubePosition == analysisTubeResult.Tube.Position)
                                        .First(x => x.TargetResults.Any(t => t.Target == target));
                                    var targetResult = targetAssayRuleResult.TargetResults.FirstOrDefault(x => x.Target == target);

                                    var flags = _constantsService.EmptySymbol;
                                    if (targetResult != null && targetResult.Flags.Any())
                                    {
                                        // Blank and whitespace-only flags are dropped before
                                        // joining. If every flag is blank, the cell becomes an
                                        // empty string rather than the empty symbol.
                                        flags = string.Join(_constantsService.ListSeparator, targetResult.Flags.Where(x => !string.IsNullOrWhiteSpace(x)));
                                    }

                                    // Worked count: if two assay rule results of this tube both
                                    // cover the target, this loop writes two rows. Both rows carry
                                    // the same quantification result and flags but differ in their
                                    // assay rule result.
                                    foreach (var assayRuleResult in assayRuleResults.Where(x => x.TargetResults.Any(t => t.Target == target)))
                                    {
                                        var tubeResult = new TargetDetectionTubeResultsData(analysisTubeResult, quantificationResultDetails, assayRuleResult, acquisition.Acquisition, sampleType, biologicalGroups, flags, upstreamStatus) { Comment = comment };

                                        AddMeltResults(tubeResult, analysisTubeResult, target);

                                        result.Add(tubeResult);
                                    }
                                }
                                else
                                {
                                    // No assay rule result covers this target, so rows fall back
                                    // to the assays assigned to the tube's position. The flags
                                    // cell is set to the empty symbol.
                                    var assayAssignment = targetDetectionAnalysis.TargetDetectionSettings.AssayAssignments.FirstOrDefault(x => x.TubePosition == analysisTubeResult.Tube.Position);

                                    // For example, an assignment listing three assays gives three
                                    // rows for this acquisition, one per assay name. With no
                                    // assignment, or an empty one, a single row without an assay
                                    // name is written instead.
                                    if (assayAssignment != null && assayAssignment.AssociatedAssays.Any())
                                    {
                                        foreach (var assay in assayAssignment.AssociatedAssays)
                                        {
                                            var tubeResult = new TargetDetectionTubeResultsData(analysisTubeResult, quantificationResultDetails, acquisition.Acquisition, sampleType, biologicalGroups, assay.Name, _constantsService.EmptySymbol, upstreamStatus) { Comment = comment };

                                            AddMeltResults(tubeResult, analysisTubeResult, target);

                                            result.Add(tubeResult);
                                        }
                                    }
                                    else
                                    {
                                        var tubeResult = new TargetDetectionTubeResultsData(analysisTubeResult, quantificationResultDetails, acquisition.Acquisition, sampleType, biologicalGroups, _constantsService.EmptySymbol, upstreamStatus) { Comment = comment };

                                        AddMeltResults(tubeResult, analysisTubeResult, target);

                                        result.Add(tubeResult);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the display text of the first melt result recorded for the target. When the tube
        /// has no melt result for that target, MeltTemperatures keeps whatever value the row object
        /// started with.
        /// </summary>
        private void AddMeltResults(TargetDetectionTubeResultsData result, TubeResults tubeResult, Target target)
        {
            var meltResult = tubeResult.MeltResults.FirstOrDefault(x => x.Target == target);
            if (meltResult != null)
            {
                result.MeltTemperatures = meltResult.MeltPeaksDisplay;
            }
        }

        /// <summary>
        /// Emits one row per non-null target result of every assay rule result, grouped by assay.
        /// Unlike the tube rows, these rows are not filtered by tube selection or sample type. A
        /// null analysis, or one with no assay rule results, gives an empty list.
        /// </summary>
        private List<AssayResultsData> GetAssayResultsDatas(TargetDetectionAnalysis targetDetectionAnalysis)
        {
            var results = new List<AssayResultsData>();

            if (targetDetectionAnalysis != null && targetDetectionAnalysis.AssayRuleResults.Any())
            {
                // GroupBy keeps groups in the order each assay first appears. It compares assays
                // with their default equality.
                var assayRuleResultsPerAssay = targetDetectionAnalysis.AssayRuleResults.GroupBy(x => x.Assay);

                foreach (var tubeResultsPerAssay in assayRuleResultsPerAssay)
                {
                    // The counter restarts for every assay, so the numbering in the report begins
                    // again within each group.
                    var recordNumberWithinGroup = 0;

                    foreach (var assayRuleResult in tubeResultsPerAssay.OrderBy(x => x.TubePosition))
                    {
                        var tubePosition = assayRuleResult.TubePosition;
                        var assayName = assayRuleResult.Assay.Name;
                        var resultColor = assayRuleResult.ResultColor;
                        // The color image is built once per assay rule result and shared by all of
                        // that result's target rows.
                        var resultColorImage =
                            _multipleTargetColorControlService.GenerateAssayResultColorImage(
                                resultColor);

                        var analysisTubeResult =
                            targetDetectionAnalysis.AnalysisTubeResults.FirstOrDefault(
                                x =>
                                    x.Tube.Position == tubePosition);

                        var sampleName = _constantsService.EmptySymbol;
                        // When no analysis tube result exists at the position, or it lacks a tube
                        // or sample, the sample name shows the empty symbol.
                        if (analysisTubeResult != null && analysisTubeResult.Tube != null &&
                            analysisTubeResult.Tube.Sample != null)
                        {
                            sampleName = analysisTubeResult.Tube.Sample.Name;
                        }

                        // The counter advances once per assay rule result, not per target, and is
                        // stored minus one, so it is zero-based. For example, the first tube of an
                        // assay gives 0 on each of its target rows, and the second tube gives 1.
                        recordNumberWithinGroup++;

                        foreach (var targetResult in assayRuleResult.TargetResults)
                        {
                            if (targetResult != null)
                            {
                                var flags = _constantsService.EmptySymbol;
                                if (targetResult.Flags.Any())
                                {
                                    flags = string.Join(_constantsService.ListSeparator, targetResult.Flags.Where(x => !string.IsNullOrWhiteSpace(x)));
                                }
                                
                                var result = new AssayResultsData
                                                 {
                                                     RecordNumberWithinGroup = recordNumberWithinGroup - 1,
                                                     TubeNumber = tubePosition,
                                                     AssayName = assayName,
                                                     AcquisitionPointId = targetResult.Target.AcquisitionPointId,
                                                     TargetName = targetResult.Target.Name,
                                                     AssayResult = assayRuleResult.Result,
                                                     TargetFlag = flags,
                                                     SampleName = sampleName,
                                                     ResultColorImage = resultColorImage,
                                                 };

                                results.Add(result);
                            }
                        }
                    }
                }
            }

            return results;
        }

        #region Used templates data

        /// <summary>
        /// Adds the used-template list under its own key. The data source is added even when the
        /// input is null or empty, and then it holds no rows.
        /// </summary>
        public void AddUsedTemplatesReportDataPayload(string dataSourceNamePrefix, Dictionary<string, ReportDataSource> dataSources, string csvTemplateFileNames)
        {
            var usedTemplatesReportDataSourceKey = dataSourceNamePrefix + UsedTemplatesDataSourceKeySuffix;
            var result = new List<UsedTemplatesData>();

            if (!string.IsNullOrEmpty(csvTemplateFileNames))
            {
                // RemoveEmptyEntries runs before Trim. Suppose the separator were a comma: "a.csv,
                // b.csv" gives "a.csv" and "b.csv", while an entry of only spaces survives the
                // split and becomes an empty file name after trimming.
                var templateFileNames = csvTemplateFileNames.Split(new[] { _constantsService.ListSeparator }, StringSplitOptions.RemoveEmptyEntries);

                if (templateFileNames.Any())
                {
                    result.AddRange(templateFileNames.Select(templateName => new UsedTemplatesData { TemplateFileName = templateName.Trim() }));
                }
            }

            dataSources.Add(usedTemplatesReportDataSourceKey, new ReportDataSource(usedTemplatesReportDataSourceKey, (IEnumerable<UsedTemplatesData>)result));
        }
        #endregion

        #region Used settings data

        /// <summary>
        /// Adds the three settings data sources, each built from the settings object alone.
        /// </summary>
        public void AddReportDataPayload(string dataSourceNamePrefix, Dictionary<string, ReportDataSource> dataSources, TargetDetectionSettings targetDetectionSettings, IList<Tube> tubes)
        {
            var assayGroupingsReportDataSourceKey = dataSourceNamePrefix + AssayGroupingDataSourceKeySuffix;
            var targetRulesReportDataSourceKey = dataSourceNamePrefix + TargetRulesDataSourceKeySuffix;
            var assayRulesReportDataSourceKey = dataSourceNamePrefix + AssayRulesDataSourceKeySuffix;

            dataSources.Add(assayGroupingsReportDataSourceKey, new ReportDataSource(assayGroupingsReportDataSourceKey, (IEnumerable<AssayGroupingData>)GetAssayGroupings(targetDetectionSettings)));
            dataSources.Add(targetRulesReportDataSourceKey, new ReportDataSource(targetRulesReportDataSourceKey, (IEnumerable<TargetRulesData>)GetTargetRulesData(targetDetectionSettings)));
            dataSources.Add(assayRulesReportDataSourceKey, new ReportDataSource(assayRulesReportDataSourceKey, (IEnumerable<AssayRulesData>)GetAssayRulesData(targetDetectionSettings)));
        }

        private List<AssayGroupingData> GetAssayGroupings(TargetDetectionSettings targetDetectionSettings)
        {
            var result = new List<AssayGroupingData>();
            // Assay ids start at 1 and advance for every assay. An assay without targets adds no
            // rows but still uses up an id, so ids in the report can skip a number.
            var assayId = 0;

            foreach (var assay in targetDetectionSettings.Assays)
            {
                assayId++;

                var colors = new ObservableCollection<RgbColor>(assay.Targets.Select(x => x.Color).ToList());
                // One pie image made from all of the assay's target colors is generated per assay
                // and placed on each of that assay's target rows. Each row also gets a rectangle
                // image of its own target's color.
                var pieImage = _multipleTargetColorControlService.GeneratePieImage(colors);

                foreach (var target in assay.Targets)
                {

                    result.Add(new AssayGroupingData
                    {
                        AssayId = assayId,
                        AssayName = assay.Name,
                        TargetName = target.Name,
                        TargetColorImage = _multipleTargetColorControlService.GenerateRectangleImage(target.Color),
                        PieImage = pieImage
                    });
                }
            }

            return result;
        }

        private List<TargetRulesData> GetTargetRulesData(TargetDetectionSettings targetDetectionSettings)
        {
            var result = new List<TargetRulesData>();
            var rowId = 0;

            foreach (var targetRule in targetDetectionSettings.TargetRules)
            {
                result.Add(new TargetRulesData
                {
                    RowId = rowId++,
                    TargetName = targetRule.Target.Name,
                    SampleType = (string)_sampleTypeToStringConverter.Convert(targetRule.SampleType, typeof(string), null, CultureInfo.CurrentUICulture),
                    Rule = (string)_attributedEnumValueToStringConverter.Convert(targetRule.Rule, typeof(string), null, CultureInfo.CurrentUICulture),
                    Values = targetRule.Parameter.HasValue ? targetRule.Parameter.GetValueOrDefault().ToString(CultureInfo.InvariantCulture) : _constantsService.EmptySymbol,
                    TargetRuleName = targetRule.Name,
                    TargetRuleFlag = string.IsNullOrEmpty(targetRule.Flag) ? _constantsService.EmptySymbol : targetRule.Flag
                });
            }

            return result;
        }

        /// <summary>
        /// Emits one row per operation of each assay rule. The rule-level cells (id, assay, sample
        /// type, result and both images) are repeated on every operation row of that rule.
        /// </summary>
        private List<AssayRulesData> GetAssayRulesData(TargetDetectionSettings targetDetectionSettings)
        {
            var result = new List<AssayRulesData>();
            var assayRuleId = 0;

            foreach (var assayRule in targetDetectionSettings.AssayRules)
            {
                // Ids start at 1. A rule without operations adds no rows but still uses up an id.
                assayRuleId++;
                var colors =
                    new ObservableCollection<RgbColor>(
                        assayRule.Assay.Targets.Select(x => x.Color).ToList());

                var pieImage = _multipleTargetColorControlService.GeneratePieImage(colors);
                var resultColorImage = _multipleTargetColorControlService.GenerateAssayResultColorImage(assayRule.Color);

                foreach (var assayRuleOperation in assayRule.AssayRuleOperations)
                {
                    var operationType = _constantsService.EmptySymbol;
                    // The NONE conjunction is shown as the empty symbol instead of its converted
                    // enum text.
                    if (assayRuleOperation.ConjunctionType != ConjunctionType.NONE)
                    {
                        operationType =
                            (string)
                            _attributedEnumValueToStringConverter.Convert(assayRuleOperation.ConjunctionType,
                                                                          typeof(string), null,
                                                                          CultureInfo.CurrentUICulture);
                    }

                    var sampleType = _constantsService.EmptySymbol;
                    // A rule without a sample type shows the empty symbol. Otherwise the sample
                    // type is converted in the current UI culture.
                    if (assayRule.SampleType.HasValue)
                    {
                        sampleType = (string)_attributedEnumValueToStringConverter.Convert(assayRule.SampleType.Value, typeof(string), null, CultureInfo.CurrentUICulture);
                    }

                    result.Add(new AssayRulesData
                    {
                        AssayRuleId = assayRuleId,
                        SampleType = sampleType,
                        AssayName = assayRule.Assay.Name,
                        TargetRuleName = assayRuleOperation.TargetRule.Name,
                        ConjunctionType = operationType,
                        Result = string.IsNullOrWhiteSpace(assayRule.Result) ? _constantsService.EmptySymbol : assayRule.Result,
                        PieImage = pieImage,
                        ResultColorImage = resultColorImage
                    });
                }
            }

            return result;
        }
        #endregion
    }
}
