/*
 * Builds the curve collections shown in HRM melt plots and renders a curve set to PNG bytes. Each
 * fill method first empties the collection the caller passes in, then refills it. One path starts
 * from an experiment's HRM and HRMHybrid melt phases and the tubes' melt acquisitions. The others
 * take prepared per-target fluorescence data, either flat or grouped by genotype. Both
 * prepared-data paths turn a tube's colour, line style and localized sample and target types into
 * CurveData objects. CreateImage lays out a CurveVisualizationControl off screen at a fixed size
 * and encodes it as PNG.
 */
namespace Dalsario.HRMPlugin.Services
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;

    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Converters;
    
    using Dalsario.AnalysisLibrary.Resources;
    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.AnalysisLibrary.Utils;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Common.DataTypes;
    using Dalsario.Common.Services;
    using Dalsario.Controls.CurveControl.CurveHelper;
    using Dalsario.HRMPlugin.ContainerObject;
    using Dalsario.HRMPlugin.Controls;
    using Dalsario.HRMPlugin.DataTypes;
    using Dalsario.HRMPlugin.ObjectModel;
    using Dalsario.Infrastructure.Utility;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using CurveData = Dalsario.Controls.CurveControl.CurveHelper.CurveData;
    using CurveStyle = Dalsario.Controls.CurveControl.CurveHelper.CurveStyle;
    using HRMResources = Dalsario.HRMPlugin.Resources.Labels;
    using Point = System.Windows.Point;
    using Size = System.Windows.Size;

    /// <summary>
    /// HRM plot service.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public class PlotService : ServiceBase, IPlotService
    {
        /// <summary>
        /// Pixel width of the rendered chart. The same value sets the control's Width and drives
        /// Measure and Arrange, so the encoded image has exactly this size.
        /// </summary>
        private const int ChartWidth = 671;

        private const int ChartHeight = 325;

        private readonly IAssignedTargetsService assignedTargetsService;

        /// <summary>
        /// Created once in the constructor and reused by both CurveData builders to turn the
        /// sample-type and target-type enum values into text for the current UI culture.
        /// </summary>
        private readonly AttributedEnumValueToStringConverter attributedEnumValueToStringConverter;

        private readonly IMappedTargetService mappedTargetService;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlotService"/> class.
        /// </summary>
        /// <param name="eventAggregator">Instance of the event aggregator.</param>
        /// <param name="logger">Instance of the logger.</param>
        /// <param name="mappedTargetService">The mapped target service.</param>
        /// <param name="assignedTargetsService">The assigned targets service.</param>
        public PlotService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IMappedTargetService mappedTargetService, IAssignedTargetsService assignedTargetsService)
            : base(eventAggregator, logger)
        {
            this.attributedEnumValueToStringConverter = new AttributedEnumValueToStringConverter();

            this.mappedTargetService = mappedTargetService;

            this.assignedTargetsService = assignedTargetsService;
        }

        /// <inheritdoc />
        public void FillCurvesPerTargetCollection(
            Experiment experiment,
            IEnumerable<Tube> tubes,
            IDictionary<Target, ObservableCollection<CurveData>> curves)
        {
            // Only melt phases whose MeltType is HRM or HRMHybrid are kept. Later lookups of a
            // tube's acquisition point search only these phases.
            var hrmPhases = this.GetHrmPhases(experiment);

            var mappedMeltTargets = this.mappedTargetService.GetMappedMeltTargets(experiment);

            // The method returns before the clearing step when the experiment has no HRM phase or
            // no target maps to a non-empty acquisition point id. In that case the caller's curves
            // keep whatever they held before.
            if (!hrmPhases.Any() || mappedMeltTargets.Values.All(string.IsNullOrEmpty))
            {
                return;
            }

            // Empties each target's list but keeps its key, so a target that gets no new curve
            // stays in the dictionary with an empty collection.
            curves.ForEach(e => e.Value.Clear());

            foreach (var tube in tubes)
            {
                // Only acquisitions from Melt or HRM origins become curves; other acquisition
                // origins in the tube are skipped.
                foreach (var tubeInfo in tube.AcquisitionInformations.Where(info => info.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Melt || info.Acquisition.AcquisitionOrigin == AcquisitionOrigin.HRM))
                {
                    var tubeMeltAcquisitionId = tubeInfo.Acquisition.AcquisitionPointID;

                    // First throws if none of the HRM phases contains this acquisition point. An
                    // example is a Melt-origin acquisition that belongs to a melt phase that is
                    // neither HRM nor HRMHybrid.
                    var phase = hrmPhases.First(hrmPhase => hrmPhase.Acquisitions.Any(acquisition => acquisition.AcquisitionPointID == tubeMeltAcquisitionId));

                    // The step defaults to 1 when the phase has no TemperatureDelta, and it turns
                    // negative for a falling ramp. Example: start 95, end 65, delta 0.2 gives
                    // -0.2. A missing start or end temperature counts as 0 in this comparison and
                    // in the range passed on.
                    double interval = phase.TemperatureDelta ?? 1;
                    if (phase.StartTemperature.GetValueOrDefault() > phase.EndTemperature.GetValueOrDefault())
                    {
                        interval *= -1;
                    }

                    // mappedMeltTargets maps each target to an acquisition point id. Inverting it
                    // here collects every target read at this acquisition point.
                    var mappedTargets = mappedMeltTargets.Where(x => x.Value == tubeMeltAcquisitionId).Select(y => y.Key).ToList();

                    // Keeps only the mapped targets that this tube actually has acquisition
                    // information for, so a tube never gets a curve for a target it was not
                    // measured with.
                    var validTargets = mappedTargets.Where(mappedTarget => tube.AcquisitionInformations.Any(info => info.Target == mappedTarget)).ToList();

                    foreach (var singleTarget in validTargets)
                    {
                        // The target is resolved against the experiment's HRM-assigned targets,
                        // which throws when it is not assigned. Each valid target gets its own
                        // curve, built from this acquisition's fluorescence curve.
                        this.UpdateTargetsAndCurves(curves, this.GetTargetFromAvailableTargets(experiment, singleTarget), tubeInfo.FluorescenceCurve, tube, tubeInfo.Acquisition.AcquisitionPointID, phase.StartTemperature.GetValueOrDefault(), phase.EndTemperature.GetValueOrDefault(), interval);
                    }
                }
            }
        }

        /// <inheritdoc />
        public void FillCurvesPerTargetCollection(ObservableCollection<TargetTubesFluorescence> targetTubesFluorescences, IDictionary<Target, ObservableCollection<CurveData>> curves)
        {
            // With null input the method returns before clearing, leaving the existing curves as
            // they were.
            if (targetTubesFluorescences == null)
            {
                return;
            }

            curves.ForEach(k => k.Value.Clear());

            foreach (var targetTubes in targetTubesFluorescences)
            {
                // A key must exist before the per-tube overload runs, because that overload
                // indexes curves[target] directly and never adds the key itself.
                if (!curves.ContainsKey(targetTubes.Target))
                {
                    curves.Add(targetTubes.Target, new ObservableCollection<CurveData>());
                }

                foreach (var tubeFluorescence in targetTubes.TubeFluorescences)
                {
                    this.UpdateTargetsAndCurves(curves, targetTubes.Target, tubeFluorescence);
                }
            }
        }

        /// <inheritdoc />
        public void FillCurvesPerTargetAndGenotypeCollection(
            ObservableCollection<TargetTubesFluorescenceGenotype> targetTubesFluorescences,
            ObservableCollection<TargetGenotypeCurveData> targetsGenotypesCurveData)
        {
            if (targetTubesFluorescences == null)
            {
                return;
            }

            // Unlike the dictionary variants, this clears the whole collection. Target entries are
            // then recreated in input order, one per distinct target.
            targetsGenotypesCurveData.Clear();

            foreach (var targetTubes in targetTubesFluorescences)
            {
                if (targetsGenotypesCurveData.All(tgcd => tgcd.Target != targetTubes.Target))
                {
                    targetsGenotypesCurveData.Add(new TargetGenotypeCurveData(targetTubes.Target));
                }

                foreach (var genotypeTubeFluorescence in targetTubes.TubeFluorescences)
                {
                    // Relies on the entry added just above: CreateOrUpdateGenotypeCurveData finds
                    // it with First, which would throw if no entry existed for the target.
                    this.UpdateTargetsAndGenotypeCurves(targetsGenotypesCurveData, targetTubes.Target, genotypeTubeFluorescence);
                }
            }
        }

        /// <inheritdoc />
        public byte[] CreateImage(ObservableCollection<CurveData> curves, NormalizationRegionContainer region, CurveDataType curveDataType, Genotype genotype)
        {
            // The control is already measured and arranged at ChartWidth × ChartHeight, so it can
            // be rendered without being part of any visible window.
            var curveVisualizationControl = CreateCurveVisualizationControl(curves, region, curveDataType, genotype);

            using (var memoryStream = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();

                // ChartCopyHelper renders the laid-out control at its own width and height, and
                // the result becomes the single frame of the PNG.
                var first = BitmapFrame.Create(ChartCopyHelper.CreatePngImage(curveVisualizationControl, curveVisualizationControl.Width, curveVisualizationControl.Height));

                encoder.Frames.Add(first);

                encoder.Save(memoryStream);
                // Save leaves the stream position at the end, so it is rewound to 0 first;
                // otherwise Read would copy nothing into the buffer.
                memoryStream.Position = 0L;

                var buffer = new byte[memoryStream.Length];
                memoryStream.Read(buffer, 0, buffer.Length);

                return buffer;
            }
        }

        private static CurveVisualizationControl CreateCurveVisualizationControl(
            ObservableCollection<CurveData> curves,
            NormalizationRegionContainer region,
            CurveDataType curveDataType,
            Genotype genotype)
        {
            // The axis range spans all curves, from CurveUtils' most left-bottom point to its most
            // right-top point. The Y label depends on the curve data type and, for difference
            // plots, on the genotype.
            var curveVisualizationControl = new CurveVisualizationControl
                                            {
                                                Width = ChartWidth,
                                                Height = ChartHeight,
                                                NormalizationRegion = region,
                                                Curves = curves,
                                                ShowInformationRow = false,
                                                XLabel = Labels.GraphSelector_Temperature,
                                                XAxisUnitLabel = Labels.GraphSelector_TemperatureUnit,
                                                YLabel = CurveDataTypeToYLabelMapping(curveDataType, genotype),

                                                ValueRangeMin = CurveUtils.MostLeftBottom(curves),

                                                ValueRangeMax = CurveUtils.MostRightTop(curves),

                                                OptimalGridLineSpacing = new Point(75, 75),

                                                BorderColorChart = Brushes.Gray,

                                                BorderThicknessChart = 1,
                                            };

            // Measure and Arrange with the fixed size force a layout pass on a control that has no
            // parent. UpdateLayout completes it before the control is rendered.
            curveVisualizationControl.BeginInit();
            curveVisualizationControl.Measure(new Size(ChartWidth, ChartHeight));
            curveVisualizationControl.Arrange(new Rect(0, 0, ChartWidth, ChartHeight));
            curveVisualizationControl.EndInit();
            curveVisualizationControl.UpdateLayout();

            return curveVisualizationControl;
        }

        /// <summary>
        /// Creates new element in curveData or updates the existing one
        /// </summary>
        /// <param name="targetsGenotypesCurveData">target based genotype tube fluorescence</param>
        /// <param name="genotype">genotype for which curve data is created or updated</param>
        /// <param name="singleTarget">target for which curve data is created or updated</param>
        /// <param name="curveDataNorm">normalized curve data</param>
        private void CreateOrUpdateGenotypeCurveData(ObservableCollection<TargetGenotypeCurveData> targetsGenotypesCurveData, Genotype genotype, Target singleTarget, CurveData curveDataNorm)
        {
            // First throws when no entry exists for the target, so callers must add the
            // TargetGenotypeCurveData beforehand. Curves are then grouped under that target,
            // either appended to an existing genotype group or placed in a new group.
            var targetGenotypeCurveData = targetsGenotypesCurveData.First(tgcd => tgcd.Target == singleTarget);
            if (targetGenotypeCurveData.GenotypeCurveData.Any(tcd => tcd.Genotype == genotype))
            {
                targetGenotypeCurveData.GenotypeCurveData.First(tcd => tcd.Genotype == genotype).CurveData.Add(curveDataNorm);
            }
            else
            {
                var genotypeCurveData = new GenotypeCurveData(genotype);
                genotypeCurveData.CurveData.Add(curveDataNorm);
                targetGenotypeCurveData.GenotypeCurveData.Add(genotypeCurveData);
            }
        }

        /// <summary>
        /// Chooses the Y-axis label by the CurveDataType key. Difference curves add the genotype
        /// name in parentheses, with empty parentheses when genotype is null. Keys not listed here
        /// fall back to the plain fluorescence label.
        /// </summary>
        private static string CurveDataTypeToYLabelMapping(CurveDataType curveDataType, Genotype genotype)
        {
            switch (curveDataType.Key)
            {
                case "CurveDataType_Abs":
                    return Labels.GraphSelector_Fluorescence;

                case "CurveDataType_AbsNorm":
                    {
                        return HRMResources.GraphSelector_NormFluorescence;
                    }

                case "CurveDataType_Diff":
                    {
                        return StringFormatter.Format(CultureInfo.CurrentCulture, "{0} ({1})", HRMResources.GraphSelector_DiffFluorescence, genotype != null ? genotype.Name : string.Empty);
                    }

                default:
                    return Labels.GraphSelector_Fluorescence;
            }
        }

        /// <summary>
        /// Translates the object-model line style into the control's style member by member. Any
        /// value without a case becomes None.
        /// </summary>
        private CurveStyle CurveStyleMapping(Dalsario.ObjectModel.Datatypes.CurveStyle curveStyle)
        {
            switch (curveStyle)
            {
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinSolid:
                    return Dalsario.Controls.CurveControl.CurveHelper.CurveStyle.ThinSolid;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinDashed:
                    return Dalsario.Controls.CurveControl.CurveHelper.CurveStyle.ThinDashed;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinDotted:
                    return Dalsario.Controls.CurveControl.CurveHelper.CurveStyle.ThinDotted;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickDashed:
                    return Dalsario.Controls.CurveControl.CurveHelper.CurveStyle.ThickDashed;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickDotted:
                    return Dalsario.Controls.CurveControl.CurveHelper.CurveStyle.ThickDotted;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.None:
                    return Dalsario.Controls.CurveControl.CurveHelper.CurveStyle.None;
                default:
                    return Dalsario.Controls.CurveControl.CurveHelper.CurveStyle.None;
            }
        }

        private List<Melt> GetHrmPhases(Experiment experiment)
        {
            return experiment.RunProfile.RunPhases.OfType<Melt>().Where(melt => melt.MeltType == MeltType.HRM || melt.MeltType == MeltType.HRMHybrid).ToList();
        }

        /// <summary>
        /// Returns the matching instance from the HRM-assigned targets, compared with ==. A target
        /// that is not assigned raises ArgumentOutOfRangeException, which stops the whole fill
        /// loop.
        /// </summary>
        private Target GetTargetFromAvailableTargets(Experiment experiment, Target targetToFind)
        {
            var target = this.assignedTargetsService.GetHRMAssignedTargets(experiment).FirstOrDefault(t => t == targetToFind);
            if (target == null)
            {
                throw new ArgumentOutOfRangeException("targetToFind");
            }

            return target;
        }

        private void UpdateTargetsAndCurves(IDictionary<Target, ObservableCollection<CurveData>> curves, Target singleTarget, FluorescenceCurve fluorescenceCurve, Tube tube, string acquisitionPointID, double xAxisMinimum, double xAxisMaximum, double interval)
        {
            // Adds the target's list on first use so that the indexer below cannot fail.
            if (!curves.ContainsKey(singleTarget))
            {
                curves.Add(singleTarget, new ObservableCollection<CurveData>());
            }

            // CurveUtils builds the curve from the raw fluorescence values over the phase's
            // temperature range, sampled at the signed interval.
            var curveData = CurveUtils.GetCurveData(fluorescenceCurve, tube, acquisitionPointID, xAxisMinimum, xAxisMaximum, interval);

            curves[singleTarget].Add(curveData);
        }

        private void UpdateTargetsAndCurves(IDictionary<Target, ObservableCollection<CurveData>> curves, Target singleTarget, MeltTubeFluorescence fluorescence)
        {
            var tube = fluorescence.Tube;

            // Copies the tube's colour channels, alpha included, into a WPF colour for the plot.
            var color = new System.Windows.Media.Color
            {
                R = tube.Color.Red,
                G = tube.Color.Green,
                B = tube.Color.Blue,
                A = tube.Color.Alpha
            };

            CurveStyle curveStyle = this.CurveStyleMapping(tube.CurveStyle);
            // Sample type and target type are shown as localized text produced by the
            // attributed-enum converter with the current UI culture.
            string sampleType = this.attributedEnumValueToStringConverter.Convert(tube.Sample.SampleType, null, null, CultureInfo.CurrentUICulture).ToString();
            string targetType = this.attributedEnumValueToStringConverter.Convert(singleTarget.TargetType, null, null, CultureInfo.CurrentUICulture).ToString();

            // The X range and data points come from the prepared fluorescence. Tube position,
            // sample name, target name and acquisition point id label the curve.
            var curveData = new CurveData(tube.Position, fluorescence.StartX, fluorescence.EndX, fluorescence.CurveData, color, curveStyle, tube.Sample.Name, sampleType, singleTarget.Name, targetType, string.Empty, true, null, true, false, singleTarget.AcquisitionPointId, new int[1]);

            // Indexes the dictionary directly, which throws KeyNotFoundException if the caller did
            // not add the target first; the public fill method does this.
            curves[singleTarget].Add(curveData);
        }

        private void UpdateTargetsAndGenotypeCurves(ObservableCollection<TargetGenotypeCurveData> targetsGenotypesCurveData, Target singleTarget, GenotypeTubeFluorescence fluorescence)
        {
            var tube = fluorescence.Tube;

            var color = new System.Windows.Media.Color
            {
                R = tube.Color.Red,
                G = tube.Color.Green,
                B = tube.Color.Blue,
                A = tube.Color.Alpha
            };

            CurveStyle curveStyle = this.CurveStyleMapping(tube.CurveStyle);
            string sampleType = this.attributedEnumValueToStringConverter.Convert(tube.Sample.SampleType, null, null, CultureInfo.CurrentUICulture).ToString();
            string targetType = this.attributedEnumValueToStringConverter.Convert(singleTarget.TargetType, null, null, CultureInfo.CurrentUICulture).ToString();

            // Each genotype in the tube's fluorescence becomes a separate curve. All of these
            // curves share the tube's colour, line style and X range and are filed under their
            // genotype within the target.
            foreach (var genotypeFluorescence in fluorescence.GenotypeCurveData)
            {
                var curveDataNorm = new CurveData(tube.Position, fluorescence.StartX, fluorescence.EndX, genotypeFluorescence.CurveData, color, curveStyle, tube.Sample.Name, sampleType, singleTarget.Name, targetType, string.Empty, true, null, true, false, singleTarget.AcquisitionPointId, new int[1]);
                this.CreateOrUpdateGenotypeCurveData(targetsGenotypesCurveData, genotypeFluorescence.Genotype, singleTarget, curveDataNorm);
            }
        }
    }
}
