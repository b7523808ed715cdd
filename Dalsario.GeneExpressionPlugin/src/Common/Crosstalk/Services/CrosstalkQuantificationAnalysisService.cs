/*
 * Runs the quantification pass of a crosstalk analysis over an experiment's first run. It collects
 * one fluorescence curve per in-use tube and cycling target, optionally swaps in
 * crosstalk-compensated curves, normalizes each target's curves, and computes a quantification
 * cycle per tube and target. TubeTargetMapping decides which tubes and targets take part, and
 * CurvesFromTarget pulls their curves. AnalyzeAsync chains these with the compensation service,
 * the normalization calculator and the quantification cycle calculator inside one background task.
 * Results land in two places: normalized curves on the returned mapped tubes, and cycle values in
 * the CQValues dictionary of the analysis object passed in.
 */
#region Using directives

using Microsoft.Practices.Composite;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.AnalysisLibrary;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Compensation;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.PluginInterface.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

#endregion Using directives

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// The service to analyze the experiment for crosstalk.
    /// </summary>
    public class CrosstalkQuantificationAnalysisService : BaseBasicAnalysisService, IQuantificationAnalysisService
    {
        #region Fields

        /// <summary>
        /// The unity container.
        /// </summary>
        private readonly IUnityContainer container;

        #endregion Fields

        #region Public methods

        /// <summary>
        /// Initializes a new instance of the service.
        /// </summary>
        /// <param name="container">The unity container.</param>
        public CrosstalkQuantificationAnalysisService(IUnityContainer container)
        {
            // The container is used only inside AnalyzeAsync, to resolve the compensation and tube
            // manipulator services when compensation is applied.
            this.container = container;
        }

        /// <summary>
        /// Start the analysis if the process is not running.
        /// </summary>
        /// <param name="quantificationAnalysisBase"></param>
        /// <returns>
        /// A task with the return value of the analysis.
        /// </returns>
        public async Task<ObservableCollection<INormalizedTube>> AnalyzeAsync(Experiment experiment, BasicQuantificationAnalysisBase quantificationAnalysisBase)
        {
            // Without an experiment, any run or any target there is nothing to analyze, and the
            // method returns null rather than an empty collection.
            if (experiment != null && (experiment.Runs != null && experiment.Runs.Any() && experiment.Targets.Any()))
            {
                // The crosstalk settings and the apply-compensation switch live on
                // ICrosstalkAnalysis, so any other analysis type is rejected with
                // NotSupportedException before any state is touched.
                var crosstalkAnalysis = quantificationAnalysisBase as ICrosstalkAnalysis;
                if (crosstalkAnalysis == null)
                {
                    throw new System.NotSupportedException();
                }

                // Maps a zero-based tube index (Position minus one) to the Cq value per target. It
                // is attached to the analysis before the background work starts, so it is filled
                // in place while that work runs and replaces whatever CQValues held before.
                var cQValues = new SerializableDictionary<int, SerializableDictionary<Target, double>>();
                quantificationAnalysisBase.CQValues = cQValues;

                var normalizedTubesResult = new ObservableCollection<INormalizedTube>();

                // All curve work runs on a thread-pool task, and the awaited method returns only
                // after both result holders are filled.
                await Task.Run(() =>
                {
                    Dictionary<Tube, NormalizedTube> mappedTubes = GetMappedNormalizedTubes(experiment);
                    normalizedTubesResult.AddRange(mappedTubes.Values);

                    // Only targets that appear in this mapping get curves, normalization and Cq
                    // values; any other target of the experiment is skipped.
                    Dictionary<Target, ObservableCollection<Tube>> tubeToTargetMapping = TubeTargetMapping(experiment);

                    var targetCurves = from target in experiment.Targets
                                       where tubeToTargetMapping.ContainsKey(target)
                                       let tubes = tubeToTargetMapping[target]
                                       select new { target, curves = CurvesFromTarget(tubes, target) };
                    // Each target maps to its tubes' curves, one per tube. These dictionaries are
                    // the working copies that compensation may overwrite and that normalization
                    // then reads.
                    Dictionary<Target, Dictionary<Tube, FluorescenceCurve>> curvesPerTarget = targetCurves.ToDictionary(item => item.target, item => item.curves);

                    var crosstalkSettings = crosstalkAnalysis.CrosstalkSettings;

                    // Compensation is applied only when the analysis asks for it and the settings
                    // are both defined and valid; otherwise the uncompensated curves go straight
                    // to normalization.
                    if (crosstalkAnalysis.ApplyCrosstalkCompensation && crosstalkSettings.HasSettingsDefined && ((ValidationBase)crosstalkSettings).IsValid())
                    {
                        var compensationService = container.Resolve<ICrosstalkCompensationService>();
                        // Compensation yields results grouped by channel. The tube manipulator
                        // regroups them by target against the first run's tubes, so they can be
                        // matched to curvesPerTarget.
                        CompensatedTubesPairCollection<Channel> compensatedTubesPairs = compensationService.Compensate(experiment, crosstalkSettings);

                        var tubeManipulatorService = container.Resolve<ITubeManipulatorService>();
                        CompensatedTubesPairCollection<Target> targetTubesPairs = tubeManipulatorService.ConvertToTargetTubesPairs(compensatedTubesPairs, experiment.Runs[0].Tubes);

                        if (targetTubesPairs.Any())
                        {
                            foreach (var pair in targetTubesPairs)
                            {
                                Target compensatedTarget = pair.Key;

                                // only targets that already have curves are updated
                                if (!curvesPerTarget.ContainsKey(compensatedTarget))
                                {
                                    continue;
                                }

                                // The entry is found with == on the key, which was checked to be
                                // present just above.
                                Dictionary<Tube, FluorescenceCurve> targetCurvesToUpdate = curvesPerTarget.First(x => x.Key == compensatedTarget).Value;

                                foreach (var curve in pair.Tubes)
                                {
                                    // A compensated curve replaces the working curve only for
                                    // tubes already in the target's set, so compensation never
                                    // adds tubes that TubeTargetMapping left out.
                                    if (targetCurvesToUpdate.ContainsKey(curve.Tube))
                                    {
                                        targetCurvesToUpdate[curve.Tube] = curve.CompensatedCurve;
                                    }
                                }
                            }
                        }
                    }

                    foreach (Target target in experiment.Targets)
                    {
                        if (tubeToTargetMapping.ContainsKey(target))
                        {
                            // Normalize the curves
                            NormalizationSettings normalizationSettings = quantificationAnalysisBase.NormalizationSettings[target];

                            // Normalization uses per-target settings, so targets can be normalized
                            // differently. The same settings object is passed to the Cq
                            // calculation below.
                            Dictionary<Tube, FluorescenceCurve> normalizedCurves = NormalizedCurveCalculator.PerformNormalization(curvesPerTarget[target], normalizationSettings);

                            foreach (var curve in normalizedCurves)
                            {
                                // Tube positions are treated as one-based and as matching the
                                // order of the first run's Tubes list. A tube at Position 5 is
                                // read from index 4, and its Cq is stored under key 4.
                                int index = curve.Key.Position - 1;
                                Tube index1Tube = experiment.Runs[0].Tubes[index];
                                mappedTubes[index1Tube].TargetAndNormCurves.Add(target, curve.Value);

                                // The calculator returns a task whose Result is read directly,
                                // since this code already runs on a background thread. Unset
                                // fluorescence and left thresholds fall back to their type's
                                // default.
                                var result =
                                    QuantificationCycleCalculator.Calculate(
                                        curve.Value,
                                        normalizationSettings,
                                        quantificationAnalysisBase.FluorescenceThreshold[target].GetValueOrDefault(),
                                        quantificationAnalysisBase.LeftThreshold[target].GetValueOrDefault())
                                        .Result;

                                // A Cq is recorded only when the curve crosses the threshold
                                // exactly once. Tubes with no crossing or with several crossings
                                // get no entry for this target.
                                if (!result.MultipleIntersections && !result.NoQuantificationCycleFound)
                                {
                                    var indexTargetCQMap = new SerializableDictionary<Target, double> { { target, result.QuantificationCycle } };
                                    // The first Cq for a tube creates its inner dictionary, and
                                    // later targets for the same tube are added to it. For
                                    // example, target A and then target B at index 4 give
                                    // cQValues[4] holding both A and B.
                                    if (cQValues.ContainsKey(index))
                                    {
                                        cQValues[index].Add(target, result.QuantificationCycle);
                                    }
                                    else
                                    {
                                        cQValues.Add(index, indexTargetCQMap);
                                    }
                                }
                            }
                        }
                    }
                });

                return normalizedTubesResult;
            }
            return null;
        }

        /// <summary>
        /// Builds the tube-to-curve map for one target from the tubes' acquisition information;
        /// tubes with no acquisition for that target are left out.
        /// </summary>
        private Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target)
        {
            var curvesForTarget = new SerializableDictionary<Tube, FluorescenceCurve>();

            foreach (var tube in tubes)
            {
                for (int i = 0; i < tube.AcquisitionInformations.Count; i++)
                {
                    // Only the first acquisition for the target is taken, so each tube contributes
                    // at most one curve. The DeepClone of that acquisition's curve is what later
                    // replacement and normalization work on.
                    if (tube.AcquisitionInformations[i].Target == target)
                    {
                        curvesForTarget.Add(
                            tube,
                            tube.AcquisitionInformations[i].FluorescenceCurve.DeepClone());

                        break;
                    }
                }
            }

            return curvesForTarget;
        }

        /// <summary>
        /// Mapping between target and tube.
        /// </summary>
        /// <param name="experiment"></param>
        /// <returns></returns>
        public override Dictionary<Target, ObservableCollection<Tube>> TubeTargetMapping(Experiment experiment)
        {
            var tubeToTargetMapping = new Dictionary<Target, ObservableCollection<Tube>>();
            // Only tubes of the first run whose sample is set and in use are considered. Of their
            // acquisitions, only those with a cycling origin contribute targets.
            var tubes =
                from tube in experiment.Runs[0].Tubes
                where
                    tube.Sample != null && tube.Sample.SampleType != Dalsario.ObjectModel.Experiment.SampleType.NotInUse
                select
                    new
                    {
                        Tube = tube,
                        Targets = from target in
                                      from acqInfo in tube.AcquisitionInformations
                                      where
                                          acqInfo.Acquisition != null &&
                                          (acqInfo.Acquisition.AcquisitionOrigin ==
                                           AcquisitionOrigin.Cycling)
                                      select acqInfo.Target
                                  select target
                    };

            foreach (var result in tubes)
            {
                foreach (Target target in result.Targets)
                {
                    // Each target gets its tube collection the first time it is seen. A tube is
                    // appended once per cycling acquisition of that target, in run order.
                    if (!tubeToTargetMapping.ContainsKey(target))
                    {
                        tubeToTargetMapping.Add(target, new ObservableCollection<Tube>());
                    }

                    tubeToTargetMapping[target].Add(result.Tube);
                }
            }

            return tubeToTargetMapping;
        }
        #endregion Public methods
    }
}
