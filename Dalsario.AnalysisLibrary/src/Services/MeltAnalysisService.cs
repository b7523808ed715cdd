/*
 * Computes melt-curve derivatives and optional melt peaks for each target of an experiment that
 * has a melt phase in its run profile. AnalyzeAsync builds normalized tubes and then, for each
 * target with mapped tubes, gets curves from CurvesFromTarget, differentiates and flips them, and
 * searches the flipped derivatives for peaks. Peak lists go into the quantification results'
 * MeltPeaks by target. The interpolated derivative curves go into each normalized tube's
 * TargetAndMeltCurves. The per-target work runs inside Task.Run and fills the collection that is
 * returned.
 */
#define CODE_ANALYSIS

namespace Dalsario.AnalysisLibrary.Services
{
  using Microsoft.Practices.Composite;
  using Dalsario.AnalysisLibrary.DataTypes;
  using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
  using Dalsario.AnalysisLibrary.Interfaces;
  using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
  using Dalsario.ObjectModel.Datatypes;
  using Dalsario.ObjectModel.Experiment;
  using Dalsario.ObjectModel.Experiment.Run;
  using Dalsario.PluginInterface.Interfaces;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Linq;
  using System.Threading.Tasks;

  /// <summary>
  /// Provides methods to calculate and determine the presence of melt peaks and their position given certain
  /// quantification results on target level.
  /// </summary>
  public class MeltAnalysisService : BaseBasicAnalysisService, IMeltAnalysisService
  {
    /// <summary>
    /// Passed as the last argument to the peak search.
    /// </summary>
    private const int MIN_MELT_TEMP = 1;
    /// <summary>
    /// Passed to the cubic interpolation that resamples each stored derivative curve.
    /// </summary>
    private const int INTERPOLATION_PER_STEP = 4;

    #region Methods

    /// <summary>
    /// Analyzes melt peaks for a given experiment and its quantification results.
    /// </summary>
    /// <param name="experiment">Experiment containing run setup in run profile and exported curves in tube list.</param>
    /// <param name="quantificationAnalysisBase">Quantification analysis results given the mostly unaltered experiment.</param>
    /// <param name="mappedMelTargets">Mapped melt targets.</param>
    /// <returns>Containing curves and peak information for melt targets.</returns>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "RV: TODO: Refactor.")]
    public async Task<ObservableCollection<INormalizedTube>> AnalyzeAsync(Experiment experiment, BasicQuantificationAnalysisBase quantificationAnalysisBase, Dictionary<Target, string> mappedMelTargets)
    {
      // Only the first Melt phase is used; later melt phases are ignored.
      var meltPhase = experiment.RunProfile.RunPhases.FirstOrDefault(runPhase => runPhase is Melt) as Melt;

      // Without a melt phase the method throws before any tubes are built.
      if (meltPhase == null)
      {
        throw new System.NotSupportedException();
      }

      var meltTubesResult = new ObservableCollection<INormalizedTube>();
      await Task.Run(() =>
      {
        System.Collections.Generic.Dictionary<Tube, NormalizedTube> mappedNormalizedTubes =
          this.GetMappedNormalizedTubes(experiment);

        // The tubes are added before their curves are assigned; the assignments below go through
        // the same dictionary values.
        meltTubesResult.AddRange(mappedNormalizedTubes.Values);

        var mappedTubesPerTarget = this.TubeTargetMapping(experiment);

        foreach (Target target in experiment.Targets)
        {
          // Targets with no mapped tubes get no peaks and no curves.
          if (!mappedTubesPerTarget.ContainsKey(target))
          {
            continue;
          }
          var normalizationSettings = quantificationAnalysisBase.NormalizationSettings[target];
          var meltSettings = quantificationAnalysisBase.MeltSettings[target];

          var tubesForTarget = mappedTubesPerTarget[target];
          var curvesForTarget = this.CurvesFromTarget(tubesForTarget, target, mappedMelTargets);

          // This happens when the target's melt acquisition id is null or empty; MeltPeaks is then
          // left untouched for that target.
          if (curvesForTarget.Count == 0)
          {
            continue;
          }

          var derivated = DerivativeCalculator.Differentiate(curvesForTarget, normalizationSettings);
          /*flipped*/
          var derivatedFlip = DerivativeCalculator.Flip(derivated);
          if (meltSettings.DetermineMeltPeaks)
          {
            var maxTemp = meltPhase.TemperatureDelta;
            // The lower bound is half the temperature delta above the start. For example, a start
            // of 60 and a delta of 30 give 75.
            var minTemp = meltPhase.StartTemperature + (meltPhase.TemperatureDelta / 2);

            // GetValueOrDefault turns a missing temperature into 0. Peaks are always searched on
            // the flipped derivative, whatever MeltFlipSigns says.
            var peaks = PeakFindingCalculator.LocalMaxs(derivatedFlip, minTemp.GetValueOrDefault(), maxTemp.GetValueOrDefault(), meltSettings, MIN_MELT_TEMP);
            quantificationAnalysisBase.MeltPeaks[target] = new SerializableDictionary<Tube, ObservableCollection<double>>(peaks);
          }
          else
          {
            // Disabled peak detection still gives every tube of the target an empty list, so
            // callers can index MeltPeaks by tube.
            var peaks = new SerializableDictionary<Tube, ObservableCollection<double>>();
            foreach (var tube in tubesForTarget)
            {
              peaks.Add(tube, new ObservableCollection<double>());
            }
            quantificationAnalysisBase.MeltPeaks[target] = new SerializableDictionary<Tube, ObservableCollection<double>>(peaks);
          }

          // This setting only chooses which derivative, flipped or not, is stored for display.
          if (meltSettings.MeltFlipSigns)
          {
            foreach (var flippedTargetCurve in derivatedFlip)
            {
              // Positions are 1-based, so position 1 maps to index 0 of the first run's Tubes.
              // That tube is the key into mappedNormalizedTubes.
              var tubePositionIndex = flippedTargetCurve.Key.Position - 1;
              var curve = flippedTargetCurve.Value;
              var curveData = curve.Data;
              // Replaces the curve's own Data with a resampled series at the interpolation rate
              // set above.
              curve.Data = new ObservableCollection<double>(CommonCalculator.CubicInterpolation(curveData, INTERPOLATION_PER_STEP));
              mappedNormalizedTubes[experiment.Runs[0].Tubes[tubePositionIndex]].TargetAndMeltCurves[target] = curve;
            }
          }
          else
          {
            foreach (var nonFlippedTargetCurve in derivated)
            {
              // Uses the same 1-based position mapping as the flipped branch.
              var tubePositionIndex = nonFlippedTargetCurve.Key.Position - 1;
              var curve = nonFlippedTargetCurve.Value;
              var curveData = curve.Data;
              curve.Data = new ObservableCollection<double>(CommonCalculator.CubicInterpolation(curveData, INTERPOLATION_PER_STEP));
              mappedNormalizedTubes[experiment.Runs[0].Tubes[tubePositionIndex]].TargetAndMeltCurves[target] = curve;
            }
          }
        }
      });

      return meltTubesResult;
    }

    private Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target, Dictionary<Target, string> mappedMeltTargets)
    {
      var result = new Dictionary<Tube, FluorescenceCurve>();
      foreach (var tube in tubes)
      {
        // The id depends only on the target, so an empty id skips every tube and yields an empty
        // dictionary.
        var meltAcquisitionId = mappedMeltTargets[target];
        if (string.IsNullOrEmpty(meltAcquisitionId))
        {
          continue;
        }

        // First throws if the tube has no acquisition with the mapped id.
        var info = tube.AcquisitionInformations.First(information => information.Acquisition.AcquisitionPointID == meltAcquisitionId);
        result.Add(tube, info.FluorescenceCurve);
      }

      return result;
    }
    #endregion
  }
}
