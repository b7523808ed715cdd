/*
 * Builds one rendered melt peak graph for a single target and appends it to a list the caller
 * owns. The target's melt phase gives the temperature range and step. The step is refined, and
 * each of the target's filtered normalized tubes becomes a derivative curve. The curves are
 * plotted with the target's melt thresholds. The image is then wrapped in a MeltPeakDataCurves and
 * added to the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.ObjectModel;
using Dalsario.AnalysisLibrary.ObjectModel.DataSources;
using Dalsario.AnalysisLibrary.Utils;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.Infrastructure.Interfaces;
using Microsoft.Practices.ObjectBuilder2;

namespace Dalsario.AnalysisLibrary.Controller
{
    /// <summary>
    /// Basic base functionality for the analysis classes (filter, baseline correction etc).
    /// </summary>
    public abstract partial class QuantificationAnalysisControllerBase : Ralsatra.ApplicationFramework.Foundation.Services.ServiceBase, IQuantificationAnalysisControllerBase, IAnalysisController
    {
        #region Data Validation Methods
        /// <summary>
        /// Creates the melt peak curves image for the specified target and adds it to the melt peak curves.
        /// </summary>
        /// <param name="target">The target for which to create the melt peak curves.</param>
        /// <param name="meltPhases">The melt phases of the run.</param>
        /// <param name="filteredNormalizedMeltTubes">The filtered normalized melt tubes.</param>
        /// <param name="meltPeakCurves">The melt peak curves to which the new curves are added.</param>
        private void AddMeltPeakCurvesForTarget(Target target, List<Melt> meltPhases, List<INormalizedTube> filteredNormalizedMeltTubes, List<MeltPeakDataCurves> meltPeakCurves)
        {
            // When no melt phase matches the target, the method returns without adding anything,
            // so the output list can hold fewer entries than there are targets.
            Melt meltPhase = GetMeltPhase(meltPhases, target);

            if (meltPhase != null)
            {
                // The sign is put in front of the Y axis label, so a target whose melt settings
                // flip signs shows a negated derivative label. Targets without melt settings keep
                // an unsigned label.
                string sign = string.Empty;

                if (BasicQuantificationAnalysisBase.MeltSettings.ContainsKey(target))
                    sign = (BasicQuantificationAnalysisBase.MeltSettings[target].MeltFlipSigns) ? ConstantValues.NegativeSign : string.Empty;

                var normalizationSettings = BasicQuantificationAnalysis.NormalizationSettings[target];

                double startTemp = meltPhase == null ? 1 : meltPhase.StartTemperature.GetValueOrDefault();
                double endTemp = meltPhase == null ? 1 : meltPhase.EndTemperature.GetValueOrDefault();
                // A phase with no temperature delta falls back to a step of 1, which keeps the
                // division below from dividing by zero.
                double delta = meltPhase == null ? 1 : meltPhase.TemperatureDelta.GetValueOrDefault(1);

                // The step is refined to n/(4n-3) of the phase delta, where n is the number of
                // whole steps in the range. For example, 65 to 95 with delta 0.5 gives n = 60, a
                // factor of 60/237 ≈ 0.253 and a step of about 0.127. For large n the factor nears
                // one quarter, and for n = 1 the step is unchanged.
                double nDivisions = Math.Floor(Math.Abs(startTemp - endTemp)/delta);
                nDivisions = nDivisions/(4*nDivisions - 3);
                delta = delta*nDivisions;
                // A descending phase needs a negative step so the sampled temperatures run from
                // start toward end.
                if (startTemp > endTemp)
                    delta = delta*-1;

                var curves = RetrieveFluorescenceCurvesPerTargetFromNormalizedTubes(filteredNormalizedMeltTubes,
                                                                                    true,
                                                                                    meltPhase,
                                                                                    target);
                var displayedCurveData = new ObservableCollection<CurveData>();

                // Each entry's key and value become one CurveData, sampled over the same range and
                // step so all curves share the temperature axis.
                curves.ForEach(curve => displayedCurveData.Add(CurveUtils.GetCurveData(normalizationSettings,
                                                                                       curve.Value,
                                                                                       curve.Key,
                                                                                       target.AcquisitionPointId,
                                                                                       startTemp,
                                                                                       endTemp,
                                                                                       delta)));

                // Thresholds are NaN for targets without melt settings. The value range is
                // computed from the displayed curves, so the axes fit the data.
                var curveControlData = new CurveControlData
                {
                    DisplayedCurveData = displayedCurveData,
                    XLabel = Labels.GraphSelector_Temperature,
                    YLabel = sign + Labels.GraphSelector_Derivative,
                    XaxisUnitLabel = Labels.GraphSelector_TemperatureUnit,
                    ShowLeftThreshold = true,
                    ShowThreshold = true,
                    Threshold = BasicQuantificationAnalysis.MeltSettings.ContainsKey(target) ? BasicQuantificationAnalysis.MeltSettings[target].MeltPeakThreshold : Double.NaN,
                    LeftThreshold = BasicQuantificationAnalysis.MeltSettings.ContainsKey(target) ? BasicQuantificationAnalysis.MeltSettings[target].MeltTemperatureThreshold : Double.NaN,
                    ValueRangeMin = Dalsario.AnalysisLibrary.Utils.CurveUtils.MostLeftBottom(displayedCurveData),
                    ValueRangeMax = Dalsario.AnalysisLibrary.Utils.CurveUtils.MostRightTop(displayedCurveData)
                };

                var meltPeak = new MeltPeakDataCurves()
                {
                    CurvesImage = Dalsario.AnalysisLibrary.Utils.CurveUtils.CreateImage(curveControlData, target),
                };

                // The caller's list is changed in place, so entries add up across calls.
                meltPeakCurves.Add(meltPeak);
            }
        }

        #endregion
    }
}
