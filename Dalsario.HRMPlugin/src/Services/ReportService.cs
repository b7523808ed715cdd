/*
 * Turns a finished HRM analysis into named report data sources for the report viewer: genotype
 * groups, confidence limits, raw, normalized and difference curve images, normalization regions
 * and a per-tube genotype table. GetReportDataSource first stores its four arguments in fields and
 * then calls one private builder per dataset; each builder reads those fields rather than taking
 * parameters. Curve builders pass the tubes through IPlotService, which groups curves per target
 * (or per target and genotype) and renders them to images. The tube-based datasets keep only tubes
 * that are selected and whose sample type is not NotInUse.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using Microsoft.Practices.Composite;
using Microsoft.Reporting.WinForms;
using Ralsatra.ApplicationFramework.Presentation.Converters;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.Common.Converters;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.Common.DataTypes;
using Dalsario.Common.Services;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.HRMPlugin.ContainerObject;
using Dalsario.HRMPlugin.Converters;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.HRMPlugin.Reporting.DataSources;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Reviewer", ApprovedOn = "2016-02-10")]
    public class ReportService : IReportService
    {
        #region Member Variables

        /// <summary>
        /// Each constant is both the dataset name given to the ReportDataSource and its key in the
        /// returned dictionary, so the two always match.
        /// </summary>
        private const string CONFIDENCELIMITDATARESULT = "ConfidenceLimitDataResult";
        private const string GENOTYPEDATARESULT = "GenotypeDataResult";
        private const string HRMCURVES = "HrmCurves";
        private const string HRMDIFFCURVES = "HrmDiffCurves";
        private const string HRMGENOTYPESTABLERESULT = "HRMGenotypesTableResult";
        private const string HRMNORMCURVES = "HrmNormCurves";
        private const string NORMALIZATIONREGIONSRESULT = "NormalizationRegionsResult";

        private readonly IAssignedTargetsService _assignedTargetsService;
        private readonly IPlotService _plotService;
        /// <summary>
        /// These four fields hold the inputs of the current GetReportDataSource call; each call
        /// overwrites them before any builder runs.
        /// </summary>
        private ObservableCollection<TargetTubesFluorescenceGenotype> _differenceTargetTubes;
        private Experiment _experiment;
        private ObservableCollection<TargetTubesFluorescence> _normalizedTargetTubes;
        private HRMPluginAnalysis _plugin;

        #endregion

        public ReportService(IPlotService plotService, IAssignedTargetsService assignedTargetsService)
        {
            _plotService = plotService;
            _assignedTargetsService = assignedTargetsService;
        }

        /// <summary>
        /// The fields must be assigned before the builders are called, since every builder reads
        /// them. The seven constants are distinct, so the Add calls cannot fail on duplicate keys;
        /// the result always has exactly seven entries.
        /// </summary>
        public Dictionary<string, ReportDataSource> GetReportDataSource(HRMPluginAnalysis hrmPluginAnalysis, Experiment experiment, ObservableCollection<TargetTubesFluorescence> normalizedTargetTubes, ObservableCollection<TargetTubesFluorescenceGenotype> differenceTargetTubes)
        {
            _plugin = hrmPluginAnalysis;
            _experiment = experiment;
            _normalizedTargetTubes = normalizedTargetTubes;
            _differenceTargetTubes = differenceTargetTubes;

            var returnvalue = new Dictionary<string, ReportDataSource>();            
            var goupGenotypeResultData = new ReportDataSource(GENOTYPEDATARESULT, GetGroupGenotypeResult());
            var groupConfidenceLimitResult = new ReportDataSource(CONFIDENCELIMITDATARESULT, GetGroupConfidenceLimitResult());
            var hrmCurves = new ReportDataSource(HRMCURVES, GetHrmCurves());
            var hrmNormCurves = new ReportDataSource(HRMNORMCURVES, GetHrmNormCurves());
            var hrmDiffCurves = new ReportDataSource(HRMDIFFCURVES, GetHrmDiffCurves());
            var normalizationData = new ReportDataSource(NORMALIZATIONREGIONSRESULT, GetNormalizationData());
            var hrmGenotypesTableResultData = new ReportDataSource(HRMGENOTYPESTABLERESULT, GetHRMGenotypesTableResultData());

            returnvalue.Add(GENOTYPEDATARESULT, goupGenotypeResultData);
            returnvalue.Add(CONFIDENCELIMITDATARESULT, groupConfidenceLimitResult);
            returnvalue.Add(HRMCURVES, hrmCurves);
            returnvalue.Add(HRMNORMCURVES, hrmNormCurves);
            returnvalue.Add(HRMDIFFCURVES, hrmDiffCurves);
            returnvalue.Add(NORMALIZATIONREGIONSRESULT, normalizationData);
            returnvalue.Add(HRMGENOTYPESTABLERESULT, hrmGenotypesTableResultData);

            return returnvalue;
        }

        private IEnumerable<ConfidenceLimitData> GetGroupConfidenceLimitResult()
        {
            var returnLists = new List<ConfidenceLimitData>();
            // One row per confidence-limit group; the limit is turned into text with the current
            // culture, so separators follow the user's locale.
            foreach (var item in _plugin.ConfidenceLimitGroups)
            {
                returnLists.Add(new ConfidenceLimitData()
                {
                    TargetName = item.Target.Name,
                    ConfidenceLimit = item.ConfidenceLimit.Value.ToString(CultureInfo.CurrentCulture)
                });
            }

            return returnLists;
        }

        private IEnumerable<GroupGenotypeResultData> GetGroupGenotypeResult()
        {
            var returnLists = new List<GroupGenotypeResultData>();

            // Rows are flattened: a group with three genotypes yields three rows, each repeating
            // the group's target name.
            foreach (var genotypeGroup in _plugin.GenotypeGroups)
            {
                returnLists.AddRange(genotypeGroup.Genotypes.Select(genotype => new GroupGenotypeResultData
                {
                    GenotypeTargetName = genotypeGroup.Target.Name,
                    GenotypeName = genotype.Name,
                    GenotypeColor = ResolveColorAsString(genotype.Color),
                    Tubes = genotype.GetTubesName()
                }));
            }

            return returnLists;
        }

        private IEnumerable<HrmCurveData> GetHrmCurves()
        {
            var targetCurveDataCollection = new Dictionary<Target, ObservableCollection<CurveData>>();
            // The dictionary holds the tubes per target and is also used to create normalized and difference data,
            // so the selected check is required when the report data is created.
            var tubesToUse = new ObservableCollection<Tube>(_experiment.Runs[0].Tubes.Where(t => t.IsSelected && t.IsValid() && t.Sample.SampleType != SampleType.NotInUse));
            // The plot service fills the empty dictionary in place, keyed by target.
            _plotService.FillCurvesPerTargetCollection(_experiment, tubesToUse, targetCurveDataCollection);

            var returnValue = new List<HrmCurveData>();

            foreach (var keyValuePair in targetCurveDataCollection)
            {
                // The null check matters because NormalizationRegionGroup may hold null entries,
                // as GetNormalizationData also handles. A target with no matching group gets no
                // image at all.
                var normGroup = _plugin.NormalizationRegionGroup.FirstOrDefault(n => n != null && n.Target.Equals(keyValuePair.Key));
                if (normGroup != null)
                {
                    // The region is passed to CreateImage with the raw curves, so each image
                    // carries the target's normalization region.
                    var region = new NormalizationRegionContainer(normGroup.NormalizationRegion, null);
                    
                    returnValue.Add(new HrmCurveData
                    {
                        ImageTitle = keyValuePair.Key.Name,
                        CurvesImage = _plotService.CreateImage(keyValuePair.Value, region, HRMCurveDataType.HRMData, null)
                    });
                }
            }

            return returnValue;
        }

        private IEnumerable<HrmCurveData> GetHrmDiffCurves()
        {
            var targetGenotypeCurveDataCollection = new ObservableCollection<TargetGenotypeCurveData>();
            // The difference tubes are filtered first, then grouped into one entry per target,
            // each with one curve set per genotype.
            _plotService.FillCurvesPerTargetAndGenotypeCollection(GetOnlySelectedTubesForDifferenceCurves(_differenceTargetTubes), targetGenotypeCurveDataCollection);

            var returnValue = new List<HrmCurveData>();
            foreach (var t in targetGenotypeCurveDataCollection)
            {
                // One image per target and genotype pair: two targets with three genotypes each
                // give six images, all titled by target and subtitled by genotype.
                foreach (var genotypeCurveData in t.GenotypeCurveData)
                {
                    returnValue.Add(new HrmCurveData
                    {
                        ImageTitle = t.Target.Name,
                        ImageSubtitle = genotypeCurveData.Genotype.Name,
                        CurvesImage = _plotService.CreateImage(genotypeCurveData.CurveData, null, HRMCurveDataType.HRMDiffData, genotypeCurveData.Genotype)
                    });
                }
            }

            return returnValue;
        }

        private IEnumerable<HRMGenotypesResultTableData> GetHRMGenotypesTableResultData()
        {
            var returnValues = new List<HRMGenotypesResultTableData>();
            // The converters are created once per call and reused for every row.
            var attributedEnumValueToStringConverter = new AttributedEnumValueToStringConverter();
            var collectionToEmptyStringConverter = new CollectionToEmptyStringConverter();
            var singleGenotypeConfidenceToDoubleStringConverter = new SingleGenotypeConfidenceToDoubleStringConverter();
            var singleGenotypeConfidenceToStringConverter = new SingleGenotypeConfidenceToStringConverter();

            var acquisitions = _assignedTargetsService.GetHRMAcquisitions(_experiment);

            foreach (var acquisition in acquisitions)
            {
                // A tube result contributes to an acquisition only when its per-target dictionary
                // has an entry keyed by that acquisition's point ID, so rows come out grouped by
                // acquisition, and a tube can appear once under each acquisition it has results
                // for.
                foreach (var gtr in _plugin.GenotypesTubeResults.Where(gtr => gtr.GenotypesConfidencePerTargetResults.ContainsKey(acquisition.AcquisitionPointID)))
                {
                    var genotypesConfidencePerTargetResults = gtr.GenotypesConfidencePerTargetResults[acquisition.AcquisitionPointID];
                    // Same selection rule as the curve filters, without the IsValid check used for
                    // the raw curves.
                    if (gtr.Tube.IsSelected && gtr.Tube.Sample.SampleType != SampleType.NotInUse)
                    {
                        var hrmGenotypesResultData = new HRMGenotypesResultTableData
                        {
                            AcquisitionName = acquisition.Name,
                            TargetName = genotypesConfidencePerTargetResults.Target.Name,
                            TubePosition = gtr.Tube.Position.ToString(CultureInfo.CurrentCulture),
                            Color = ResolveColorAsString(gtr.Tube.Color),
                            SampleName = gtr.Tube.Sample.Name,
                            SampleGroups = GetStringValue(collectionToEmptyStringConverter.Convert(gtr.Tube.Sample.BiologicalGroups, null, null, null)),
                            SampleType = GetStringValue(attributedEnumValueToStringConverter.Convert(gtr.Tube.Sample.SampleType, typeof(SampleType), null, CultureInfo.CurrentCulture)),
                            GenotypeName = GetStringValue(singleGenotypeConfidenceToStringConverter.Convert(genotypesConfidencePerTargetResults, null, string.Empty, null)),
                            Confidence = GetStringValue(singleGenotypeConfidenceToDoubleStringConverter.Convert(genotypesConfidencePerTargetResults, null, _experiment.NumberOfDecimals, CultureInfo.CurrentCulture)),
                            Comment = gtr.Tube.Comment
                        };
                        returnValues.Add(hrmGenotypesResultData);
                    }
                }
            }
            return returnValues;
        }

        private IEnumerable<HrmCurveData> GetHrmNormCurves()
        {
            var hrmCurveData = new Dictionary<Target, ObservableCollection<CurveData>>();
            // The normalized data is filtered to selected, in-use tubes before it is grouped per
            // target.
            _plotService.FillCurvesPerTargetCollection(GetOnlySelectedTubesForNormalizedCurves(_normalizedTargetTubes), hrmCurveData);

            var returnValue = new List<HrmCurveData>();

            // Every target the plot service returns gets an image, with no normalization region
            // and no check against the normalization groups.
            foreach (var keyValuePair in hrmCurveData)
            {
                returnValue.Add(new HrmCurveData
                {
                    ImageTitle = keyValuePair.Key.Name,
                    CurvesImage = _plotService.CreateImage(keyValuePair.Value, null, HRMCurveDataType.HRMNormData, null)
                });
            }

            return returnValue;
        }

        private IEnumerable<NormalizationRegionResultData> GetNormalizationData()
        {
            var returnValue = new List<NormalizationRegionResultData>();
            // A null entry still produces a row, with an empty target name and the values of a
            // freshly constructed NormalizationRegion, so the row count always equals the group
            // count.
            foreach (var targetNormalizationRegion in _plugin.NormalizationRegionGroup)
            {
                var region = targetNormalizationRegion == null ? new NormalizationRegion() : targetNormalizationRegion.NormalizationRegion;
                returnValue.Add(new NormalizationRegionResultData()
                {
                    TargetName = targetNormalizationRegion == null ? string.Empty : targetNormalizationRegion.Target.Name,
                    StartRegionFrom = StringFormatter.Format(CultureInfo.CurrentCulture, "{0}", region.StartRegionFrom),
                    StartRegionEnd = StringFormatter.Format(CultureInfo.CurrentCulture, "{0}", region.StartRegionTo),
                    EndRegionFrom = StringFormatter.Format(CultureInfo.CurrentCulture, "{0}", region.EndRegionFrom),
                    EndRegionTo = StringFormatter.Format(CultureInfo.CurrentCulture, "{0}", region.EndRegionTo)
                });
            }

            return returnValue;
        }

        /// <summary>
        /// Builds new containers instead of changing the caller's collection. Every target is kept
        /// even when none of its tubes pass the filter, so the result has exactly as many entries
        /// as the input.
        /// </summary>
        private ObservableCollection<TargetTubesFluorescence> GetOnlySelectedTubesForNormalizedCurves(ObservableCollection<TargetTubesFluorescence> targetTubesFluorescences)
        {
            var targetTubesFluorescencesUpdated = new ObservableCollection<TargetTubesFluorescence>();

            foreach (var tf in targetTubesFluorescences)
            {
                var targetTubesFluorescence = new TargetTubesFluorescence { Target = tf.Target };
                targetTubesFluorescence.TubeFluorescences.AddRange(tf.TubeFluorescences.Where(tft => tft.Tube.IsSelected && tft.Tube.Sample.SampleType != SampleType.NotInUse));
                targetTubesFluorescencesUpdated.Add(targetTubesFluorescence);
            }

            return targetTubesFluorescencesUpdated;
        }
        
        /// <summary>
        /// Same filtering as the normalized version, but for the genotype-aware difference
        /// containers: new objects, same targets, only selected tubes whose sample type is not
        /// NotInUse.
        /// </summary>
        private ObservableCollection<TargetTubesFluorescenceGenotype> GetOnlySelectedTubesForDifferenceCurves(ObservableCollection<TargetTubesFluorescenceGenotype> targetTubesFluorescences)
        {
            var targetTubesFluorescencesUpdated = new ObservableCollection<TargetTubesFluorescenceGenotype>();

            foreach (var tf in targetTubesFluorescences)
            {
                var targetTubesFluorescence = new TargetTubesFluorescenceGenotype { Target = tf.Target };

                targetTubesFluorescence.TubeFluorescences.AddRange(tf.TubeFluorescences.Where(tft => tft.Tube.IsSelected && tft.Tube.Sample.SampleType != SampleType.NotInUse));
                targetTubesFluorescencesUpdated.Add(targetTubesFluorescence);
            }

            return targetTubesFluorescencesUpdated;
        }

        /// <summary>
        /// Report cells need text, so a null becomes the placeholder "-" and anything else becomes
        /// its ToString().
        /// </summary>
        private string GetStringValue(object data)
        {
            return data != null ? data.ToString() : "-";
        }

        private string ResolveColorAsString(RgbColor rgbColor)
        {
            // WPF's Color.ToString gives "#AARRGGBB". With FromRgb the alpha is FF, so
            // Substring(3) keeps "RRGGBB" and "#FF" is put back in front. For example, red 255,
            // green 0, blue 128 gives "#FFFF0080", then "FF0080", then "#FFFF0080".
            var colorAsString = Color.FromRgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue).ToString();
            return "#FF" + colorAsString.Substring(3);
        }
       
    }
}
