namespace Dalsario.AnalysisLibrary.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;

    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.ObjectModel;
    using Dalsario.AnalysisLibrary.ObjectModel.DataSources;
    using Dalsario.AnalysisLibrary.Resources;
    using Dalsario.AnalysisLibrary.Utils;
    using Dalsario.Controls.CurveControl.CurveHelper;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.PluginInterface.Interfaces;

    /// <summary>
    /// The members of the quantification analysis controller that the other parts of this class call
    /// but do not define: the melt analysis entry point, the report curves and the state they keep.
    /// </summary>
    public abstract partial class QuantificationAnalysisControllerBase : ServiceBase, IQuantificationAnalysisControllerBase, IAnalysisController
    {
        #region Constants

        /// <summary>
        /// The fewest PCR cycles a tube must have completed before its curves are analysed.
        /// </summary>
        private const int MinimumPCRCycleCount = 3;

        #endregion

        #region Fields

        /// <summary>
        /// Backing store of <see cref="QuantificationAnalysisForAllSettingsPerformed"/>.
        /// </summary>
        private bool quantificationAnalysisForAllSettingsPerformed;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether a melt analysis is running; a request arriving
        /// meanwhile only sets <see cref="MeltAnalysisSettingChanged"/>.
        /// </summary>
        private bool MeltAnalysisOnly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the melt settings changed while a melt analysis
        /// was running, so it must run once more.
        /// </summary>
        private bool MeltAnalysisSettingChanged { get; set; }

        #endregion

        #region Melt analysis

        /// <summary>
        /// Runs the melt analysis for every target that is mapped to a melt acquisition: the melt
        /// curves are differentiated, their peaks found and the tube results updated.
        /// </summary>
        /// <param name="triggeredPropertyName">The name of the property whose change started the analysis.</param>
        /// <returns>The task of the analysis.</returns>
        public virtual async Task PerformMeltAnalysisAsync(string triggeredPropertyName = null)
        {
            if (this.Experiment == null || !this.AreMeltPhasesPresent())
            {
                return;
            }

            this.mappedTargets = this.mappedTargetService.GetMappedMeltTargets(this.Experiment);

            // Every target with a melt acquisition needs its melt settings before the service reads them.
            foreach (Target target in this.mappedTargets.Keys.Where(this.AreMeltAcquisitionInformationPresentForTarget))
            {
                this.AddMeltSettingsForTarget(target);
            }

            if (!this.BasicQuantificationAnalysisBase.MeltSettings.Any())
            {
                return;
            }

            await this.OnAnalysisPropertiesChanged(triggeredPropertyName);
        }

        /// <summary>
        /// Gets the number of PCR cycles the tube has completed: the length of its shortest
        /// cycling fluorescence curve, 0 without one.
        /// </summary>
        /// <param name="tube">The tube.</param>
        /// <returns>The completed cycles.</returns>
        protected static int GetCompletedPCRCycles(Tube tube)
        {
            var curveLengths = tube.AcquisitionInformations
                .Where(information => information.Acquisition != null && information.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling)
                .Select(information => information.FluorescenceCurve == null || information.FluorescenceCurve.Data == null ? 0 : information.FluorescenceCurve.Data.Count)
                .ToList();
            return curveLengths.Count == 0 ? 0 : curveLengths.Min();
        }

        /// <summary>
        /// Gets a value indicating whether the tube has finished its PCR: the run is finished, or
        /// the tube has completed every cycle of the run profile's cycling phases.
        /// </summary>
        /// <param name="tube">The tube.</param>
        /// <returns>True when the tube's PCR has ended.</returns>
        protected bool IsPCREnded(Tube tube)
        {
            if (this.Experiment.Runs.Count > 0 && this.Experiment.Runs[0].IsRunFinished)
            {
                return true;
            }

            int profileCycles = this.Experiment.RunProfile == null
                ? 0
                : this.Experiment.RunProfile.RunPhases.OfType<Cycling>().Sum(cycling => cycling.RepetitionCount.GetValueOrDefault());
            return profileCycles > 0 && GetCompletedPCRCycles(tube) >= profileCycles;
        }

        /// <summary>
        /// Gets the fewest PCR cycles a tube must have completed to take part in the analysis.
        /// </summary>
        /// <returns>The minimum number of completed PCR cycles.</returns>
        protected virtual int GetMinimumPCRCycleCount()
        {
            return MinimumPCRCycleCount;
        }

        #endregion

        #region Report data

        /// <summary>
        /// Adds one raw data curves image per target to the given list, drawn from the target's
        /// acquisitions in the given tubes.
        /// </summary>
        /// <param name="rawCurves">The list that receives the image.</param>
        /// <param name="target">The target.</param>
        /// <param name="filteredTubes">The tubes to draw.</param>
        private void AddSettingFluorescenceCurves(List<RawDataCurves> rawCurves, Target target, List<Tube> filteredTubes)
        {
            var curves = this.RetrieveFluorescenceCurvesPerTargetFromTubes(filteredTubes, false, null, target);
            CurveControlData curveControlData = this.CreateCycleCurveControlData(target, curves, null);
            if (curveControlData != null)
            {
                rawCurves.Add(new RawDataCurves { CurvesImage = CurveUtils.CreateImage(curveControlData, target) });
            }
        }

        /// <summary>
        /// Adds one normalized data curves image per target to the given list, with the target's
        /// fluorescence threshold.
        /// </summary>
        /// <param name="normalizedCurves">The list that receives the image.</param>
        /// <param name="target">The target.</param>
        /// <param name="filteredNormalizedTubes">The normalized tubes to draw.</param>
        private void AddSettingFluorescenceCurves(List<NormalizedDataCurves> normalizedCurves, Target target, List<INormalizedTube> filteredNormalizedTubes)
        {
            var curves = this.RetrieveFluorescenceCurvesPerTargetFromNormalizedTubes(filteredNormalizedTubes, false, null, target);
            double? threshold = this.BasicQuantificationAnalysisBase.FluorescenceThreshold.ContainsKey(target)
                ? this.BasicQuantificationAnalysisBase.FluorescenceThreshold[target]
                : null;
            CurveControlData curveControlData = this.CreateCycleCurveControlData(target, curves, threshold);
            if (curveControlData != null)
            {
                normalizedCurves.Add(new NormalizedDataCurves { CurvesImage = CurveUtils.CreateImage(curveControlData, target) });
            }
        }

        /// <summary>
        /// Builds the chart of the given cycle curves, one point per cycle; null when there is no curve.
        /// </summary>
        private CurveControlData CreateCycleCurveControlData(Target target, Dictionary<Tube, FluorescenceCurve> curves, double? threshold)
        {
            var displayedCurveData = new ObservableCollection<CurveData>();
            foreach (KeyValuePair<Tube, FluorescenceCurve> curve in curves.Where(c => c.Value != null && c.Value.Data != null && c.Value.Data.Count > 0))
            {
                displayedCurveData.Add(CurveUtils.GetCurveData(curve.Value, curve.Key, target.AcquisitionPointId, 1, curve.Value.Data.Count, 1));
            }

            if (displayedCurveData.Count == 0)
            {
                return null;
            }

            return new CurveControlData
            {
                DisplayedCurveData = displayedCurveData,
                XLabel = Labels.GraphSelector_Cycles,
                YLabel = Labels.GraphSelector_Fluorescence,
                XaxisUnitLabel = Labels.GraphSelector_CyclesUnit,
                ShowThreshold = threshold.HasValue,
                Threshold = threshold,
                ValueRangeMin = CurveUtils.MostLeftBottom(displayedCurveData),
                ValueRangeMax = CurveUtils.MostRightTop(displayedCurveData)
            };
        }

        /// <summary>
        /// Generates the report data source of the melt curves, one image per target that has a melt phase.
        /// </summary>
        /// <param name="cyclingTargets">Cycling targets in this run.</param>
        /// <param name="meltPhases">Melt phases present for this run.</param>
        /// <param name="filteredTubes">Filtered tubes present in the run.</param>
        private void AddMeltCurvesToReportDataPayload(ObservableCollection<Target> cyclingTargets, List<Melt> meltPhases, List<Tube> filteredTubes)
        {
            var meltCurves = new List<MeltDataCurves>();
            foreach (Target target in cyclingTargets.Where(this.AreMeltAcquisitionInformationPresentForTarget))
            {
                Melt meltPhase = this.GetMeltPhase(meltPhases, target);
                if (meltPhase == null)
                {
                    continue;
                }

                double delta = meltPhase.TemperatureDelta.GetValueOrDefault(1);
                if (meltPhase.StartTemperature.GetValueOrDefault() > meltPhase.EndTemperature.GetValueOrDefault())
                {
                    delta = -delta;
                }

                var displayedCurveData = new ObservableCollection<CurveData>();
                var curves = this.RetrieveFluorescenceCurvesPerTargetFromTubes(filteredTubes, true, meltPhase, target);
                foreach (KeyValuePair<Tube, FluorescenceCurve> curve in curves.Where(c => c.Value != null && c.Value.Data != null && c.Value.Data.Count > 0))
                {
                    displayedCurveData.Add(CurveUtils.GetCurveData(
                        curve.Value,
                        curve.Key,
                        this.mappedTargets[target],
                        meltPhase.StartTemperature.GetValueOrDefault(),
                        meltPhase.EndTemperature.GetValueOrDefault(),
                        delta));
                }

                if (displayedCurveData.Count == 0)
                {
                    continue;
                }

                var curveControlData = new CurveControlData
                {
                    DisplayedCurveData = displayedCurveData,
                    XLabel = Labels.GraphSelector_Temperature,
                    YLabel = Labels.GraphSelector_Fluorescence,
                    XaxisUnitLabel = Labels.GraphSelector_TemperatureUnit,
                    ValueRangeMin = CurveUtils.MostLeftBottom(displayedCurveData),
                    ValueRangeMax = CurveUtils.MostRightTop(displayedCurveData)
                };

                meltCurves.Add(new MeltDataCurves { CurvesImage = CurveUtils.CreateImage(curveControlData, target) });
            }

            this.reportDataSources[this.PrefixDatasourceName("MeltData")] = new Microsoft.Reporting.WinForms.ReportDataSource(this.PrefixDatasourceName("MeltData"), meltCurves);
        }

        /// <summary>
        /// Generates the report data source of the melt peak curves, one image per target that has
        /// a melt phase, from the normalized melt tubes that are included.
        /// </summary>
        /// <param name="cyclingTargets">Cycling targets in this run.</param>
        /// <param name="meltPhases">Melt phases present for this run.</param>
        private void AddMeltPeakCurvesToReportDataPayload(ObservableCollection<Target> cyclingTargets, List<Melt> meltPhases)
        {
            var meltPeakCurves = new List<MeltPeakDataCurves>();
            List<INormalizedTube> normalizedMeltTubes = this.BasicQuantificationAnalysisBase.NormalizedMeltResults.ToList();
            foreach (Target target in cyclingTargets.Where(t => this.AreMeltAcquisitionInformationPresentForTarget(t) && this.BasicQuantificationAnalysis.NormalizationSettings.ContainsKey(t)))
            {
                this.AddMeltPeakCurvesForTarget(target, meltPhases, normalizedMeltTubes, meltPeakCurves);
            }

            this.reportDataSources[this.PrefixDatasourceName("MeltPeakData")] = new Microsoft.Reporting.WinForms.ReportDataSource(this.PrefixDatasourceName("MeltPeakData"), meltPeakCurves);
        }

        #endregion
    }
}
