/*
 * Computes quantification-cycle (Cq) values per tube and target for experiments analysed with
 * crosstalk settings. AnalyzeAsync checks its inputs and then does all the work on a background
 * task. That task builds normalized tubes and maps each target to its tubes in the first run. It
 * copies each tube's raw curve, optionally overwrites those copies with crosstalk-compensated
 * curves, and then normalizes each target's curves to compute Cq values. The normalized-tube
 * dictionary and the Cq dictionary are shared by these steps and filled in place. Compensation
 * must finish before normalization, because normalization reads the curves that compensation
 * replaces.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Unity;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Exceptions;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    public class CrosstalkQuantificationAnalysisService : BaseBasicAnalysisService, IQuantificationAnalysisService
    {
        /// <summary>
        /// Used only in ApplyCrosstalkCompensation, to resolve the compensation and
        /// tube-manipulation services, and only when compensation actually runs.
        /// </summary>
        private readonly IUnityContainer _container;

        public CrosstalkQuantificationAnalysisService(IUnityContainer container)
        {
            _container = container;
        }

        public async Task<ObservableCollection<INormalizedTube>> AnalyzeAsync(Experiment experiment,
            BasicQuantificationAnalysisBase quantificationAnalysisBase)
        {
            // Returns null rather than an empty collection when there is no experiment, no run or
            // no target.
            if (experiment == null || experiment.Runs == null || !experiment.Runs.Any() ||
                !experiment.Targets.Any())
            {
                return null;
            }

            // Only crosstalk analyses are supported, and the check runs before CQValues is
            // touched.
            if (!(quantificationAnalysisBase is ICrosstalkAnalysis))
            {
                throw new NotSupportedException();
            }

            // Cq values are keyed first by zero-based tube position and then by target. The
            // dictionary is attached to the analysis before the background work starts, and
            // CalculateCqValues fills it in place.
            var cQValues = new SerializableDictionary<int, SerializableDictionary<Target, double>>();
            quantificationAnalysisBase.CQValues = cQValues;

            var normalizedTubesResult = new ObservableCollection<INormalizedTube>();

            await Task.Run(() =>
            {
                var mappedNormalizedTubes = GetMappedNormalizedTubes(experiment);
                // The normalized tubes are added to the result before any curve is attached to
                // them. CalculateCqValues later adds curves through the entries of
                // mappedNormalizedTubes.
                normalizedTubesResult.AddRange(mappedNormalizedTubes.Values);
                var dict = TubeTargetMapping(experiment);
                var fluorescenceCurves = RawFluorescenceCurves(dict, experiment.Targets);

                ApplyCrosstalkCompensation(fluorescenceCurves, (ICrosstalkAnalysis)quantificationAnalysisBase, experiment);

                NormalizeTargetTubeCurves(experiment,
                    quantificationAnalysisBase,
                    fluorescenceCurves,
                    dict,
                    mappedNormalizedTubes,
                    cQValues);
            });

            return normalizedTubesResult;
        }

        /// <summary>
        /// Builds per-target copies of the raw curves, in the order of the experiment's targets.
        /// Targets with no cycling acquisition in the mapping are skipped, so later lookups must
        /// check for the key.
        /// </summary>
        private Dictionary<Target, Dictionary<Tube, FluorescenceCurve>> RawFluorescenceCurves(
            Dictionary<Target, ObservableCollection<Tube>> tubeTargetDict,
            ObservableCollection<Target> targets)
        {
            var targetTubeCurves = new Dictionary<Target, Dictionary<Tube, FluorescenceCurve>>();

            foreach (var target in targets)
            {
                if (tubeTargetDict.ContainsKey(target))
                {
                    var currentTubes = tubeTargetDict[target];
                    targetTubeCurves[target] = CurvesFromTarget(currentTubes, target);
                }
            }
            return targetTubeCurves;
        }

        /// <summary>
        /// Runs only when compensation is switched on and the settings are both defined and valid;
        /// otherwise the cloned raw curves are left unchanged. Compensation is computed per channel
        /// and then converted to per-target tube pairs using the first run's tubes.
        /// </summary>
        private void ApplyCrosstalkCompensation(Dictionary<Target, Dictionary<Tube, FluorescenceCurve>> targetTubeCurves,
            ICrosstalkAnalysis crosstalkAnalysis,
            Experiment experiment)
        {
            var crosstalkSettings = crosstalkAnalysis.CrosstalkSettings;
            if (crosstalkAnalysis.ApplyCrosstalkCompensation && crosstalkSettings.HasSettingsDefined &&
                crosstalkSettings.IsValid())
            {
                var compensationService = _container.Resolve<ICrosstalkCompensationService>();
                CompensatedTubesPairCollection<Channel> channelCompensatedCurves =
                                                compensationService.Compensate(experiment, crosstalkSettings);

                var tubeManipulator = _container.Resolve<ITubeManipulatorService>();
                var targetCompensatedCurves = tubeManipulator.ConvertToTargetTubesPairs(channelCompensatedCurves,
                                                                                        experiment.Runs[0].Tubes);
                if (targetCompensatedCurves.Any())
                {
                    foreach (CompensatedTubesPair<Target> targetCompensatedCurve in targetCompensatedCurves)
                    {
                        var target = targetCompensatedCurve.Key;
                        // Only curves already present are replaced. Compensated tubes that the
                        // mapping left out, such as those without a sample, are ignored, so
                        // compensation never adds tubes to the analysis.
                        if (targetTubeCurves.ContainsKey(target))
                        {
                            var currentTargetTubeCurves = targetTubeCurves.First(x => x.Key == target).Value;
                            foreach (CompensatedTube compensatedTube in targetCompensatedCurve.Tubes)
                            {
                                if (currentTargetTubeCurves.ContainsKey(compensatedTube.Tube))
                                {
                                    currentTargetTubeCurves[compensatedTube.Tube] = compensatedTube.CompensatedCurve;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Normalizes each mapped target whose settings are valid and passes the normalized curves
        /// to CalculateCqValues. A target that is unmapped or has invalid settings gets neither
        /// normalized curves nor Cq values.
        /// </summary>
        private void NormalizeTargetTubeCurves(Experiment experiment,
            BasicQuantificationAnalysisBase quantificationAnalysisBase,
            Dictionary<Target, Dictionary<Tube, FluorescenceCurve>> targetTubeCurves,
            Dictionary<Target, ObservableCollection<Tube>> tubeTargetDict,
            Dictionary<Tube, NormalizedTube> mappedNormTubes,
            SerializableDictionary<int, SerializableDictionary<Target, double>> cQValues)
        {
            foreach (var target in experiment.Targets)
            {
                NormalizationSettings setting = quantificationAnalysisBase.NormalizationSettings[target];
                if (tubeTargetDict.ContainsKey(target) && setting.IsValid())
                {
                    try
                    {
                        Dictionary<Tube, FluorescenceCurve> normalizedCurves =
                            NormalizedCurveCalculator.PerformNormalization(targetTubeCurves[target], setting);

                        CalculateCqValues(experiment,
                            target,
                            setting,
                            quantificationAnalysisBase,
                            normalizedCurves,
                            mappedNormTubes,
                            cQValues);
                    }
                    catch (AnalysisException)
                    {
                        // Continue with next target in the event of an
                        // issue with one of the targets.
                    }
                }
            }
        }

        /// <summary>
        /// Attaches each normalized curve to its normalized tube and stores a Cq value when exactly
        /// one threshold crossing is found.
        /// </summary>
        private void CalculateCqValues(Experiment experiment,
            Target target,
            NormalizationSettings setting,
            BasicQuantificationAnalysisBase quantificationAnalysisBase,
            Dictionary<Tube, FluorescenceCurve> normalizedCurves,
            Dictionary<Tube, NormalizedTube> mappedNormTubes,
            SerializableDictionary<int, SerializableDictionary<Target, double>> cQValues)
        {
            foreach (var curve in normalizedCurves)
            {
                // Tube positions are treated as one-based and as matching indexes in the first
                // run's tube list. For example, a tube at Position 3 is found at Runs[0].Tubes[2],
                // and its Cq value is stored under key 2.
                int tubePosition = curve.Key.Position - 1;
                var key = experiment.Runs[0].Tubes[tubePosition];
                mappedNormTubes[key].TargetAndNormCurves.Add(target, curve.Value);

                // When no threshold is set for the target, GetValueOrDefault passes the type's
                // default. Result blocks synchronously, which happens on the background task
                // started in AnalyzeAsync.
                var quantificationResult =
                    QuantificationCycleCalculator.Calculate(curve.Value, setting,
                        quantificationAnalysisBase.
                            FluorescenceThreshold[target].GetValueOrDefault(),
                        quantificationAnalysisBase.LeftThreshold[target].GetValueOrDefault()).Result;

                // Curves with several crossings or none still keep their normalized curve, but
                // they get no Cq entry for this target.
                if (!quantificationResult.MultipleIntersections &&
                    !quantificationResult.NoQuantificationCycleFound)
                {
                    var addDict = new SerializableDictionary<Target, double>
                    {
                        { target, quantificationResult.QuantificationCycle }
                    };

                    // A tube measured for several targets collects all of its Cq values in one
                    // inner dictionary. The second target found for a tube is added to the entry
                    // the first target created.
                    if (cQValues.ContainsKey(tubePosition))
                    {
                        cQValues[tubePosition].Add(target, quantificationResult.QuantificationCycle);
                    }
                    else
                    {
                        cQValues.Add(tubePosition, addDict);
                    }
                }
            }
        }

        /// <summary>
        /// For each tube, takes the curve of the first acquisition whose target matches and skips
        /// tubes without one. The curve is deep-cloned so that compensation and normalization do
        /// not change the curve stored in the experiment.
        /// </summary>
        private Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target)
        {
            var targetTubeCurves = new SerializableDictionary<Tube, FluorescenceCurve>();

            for (int i = 0; i < tubes.Count; i++)
            {
                Tube tube = tubes[i];

                foreach (AcquisitionInformation acquisition in tube.AcquisitionInformations)
                {
                    if (acquisition.Target == target)
                    {
                        targetTubeCurves.Add(tube, acquisition.FluorescenceCurve.DeepClone());
                        break;
                    }
                }
            }

            return targetTubeCurves;
        }

        /// <summary>
        /// Looks only at the first run, ignoring tubes without a sample or with a NotInUse sample,
        /// and counts only acquisitions whose origin is Cycling. A tube with cycling acquisitions
        /// for targets A and B appears in the tube lists of both targets.
        /// </summary>
        public override Dictionary<Target, ObservableCollection<Tube>> TubeTargetMapping(Experiment experiment)
        {
            var tubeTargetMapping = new Dictionary<Target, ObservableCollection<Tube>>();

            var filteredTubes = experiment.Runs[0].Tubes.Where(tube => tube.Sample != null && tube.Sample.SampleType != SampleType.NotInUse);
            foreach (Tube currentTube in filteredTubes)
            {
                ObservableCollection<AcquisitionInformation> infos = currentTube.AcquisitionInformations;
                var filteredInfos = infos.Where(x => x.Acquisition != null && x.Acquisition.AcquisitionOrigin == Dalsario.ObjectModel.Enums.AcquisitionOrigin.Cycling);
                foreach (AcquisitionInformation info in filteredInfos)
                {
                    Target curTarget = info.Target;

                    if (!tubeTargetMapping.ContainsKey(curTarget))
                    {
                        tubeTargetMapping.Add(curTarget, new ObservableCollection<Tube>());
                    }

                    tubeTargetMapping[curTarget].Add(currentTube);
                }
            }

            return tubeTargetMapping;
        }
    }
}
