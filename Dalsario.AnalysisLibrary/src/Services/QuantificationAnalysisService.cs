/*
 * Runs a quantification analysis over an experiment and returns one normalized tube per mapped
 * tube of the first run. On a background task it groups tubes by target, picks each tube's
 * fluorescence curve for that target, normalizes the curves with the target's settings and
 * computes a quantification cycle per curve. Cq values are collected per zero-based tube index and
 * stored on the analysis base only after the task finishes. When an analysis with the absolute
 * quantification plugin name exists, a single-target request is widened to all targets. When fewer
 * targets were analyzed, curves for the others are copied in from the previous normalized results.
 */
using Microsoft.Practices.Composite;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.PluginInterface.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace Dalsario.AnalysisLibrary.Services
{
    public class QuantificationAnalysisService : BaseBasicAnalysisService, ITargetAwareQuantificationAnalysisService, IQuantificationAnalysisService
    {
        private const string AbsoluteQuantificationPluginName = "AbsoluteQuantificationHID";

        public async Task<ObservableCollection<INormalizedTube>> AnalyzeAsync(Experiment experiment, BasicQuantificationAnalysisBase quantificationAnalysisBase)
        {
            // A null target means every target is analyzed, and no cancellation is possible.
            ObservableCollection<INormalizedTube> result = await this.AnalyzeAsync(experiment, quantificationAnalysisBase, null, CancellationToken.None); // Run all targets
            return result;
        }

        public async Task<ObservableCollection<INormalizedTube>> AnalyzeAsync(Experiment experiment, BasicQuantificationAnalysisBase quantificationAnalysisBase, Target target, CancellationToken token)
        {
            ObservableCollection<INormalizedTube> resultNormalizedTubes = null;

            // Returns null instead of an empty collection when there are no runs or no targets, so
            // callers must check for null.
            if (experiment != null && experiment.Runs != null && experiment.Runs.Any() && experiment.Targets.Any())
            {
                // Filled inside the task and assigned to the analysis base only after the await.
                // The token is only passed to Task.Run, so it can stop the work from starting but
                // is not checked while the work runs.
                SerializableDictionary<int, SerializableDictionary<Target, double>> cqValues = new SerializableDictionary<int, SerializableDictionary<Target, double>>();
                resultNormalizedTubes = new ObservableCollection<INormalizedTube>();

                await Task.Run(() =>
                {
                    var mappedNormalizedTubes = this.GetMappedNormalizedTubes(experiment);
                    // The returned collection holds the same NormalizedTube instances that
                    // NormalizeTubeResults later adds curves to, so those curves show up in the
                    // result.
                    resultNormalizedTubes.AddRange(mappedNormalizedTubes.Values);

                    // If an analysis with the plugin name is present, the caller's target is
                    // replaced with null.
                    if (!this.CheckPluginCompatibility(experiment))
                    {
                        target = null; // Analyze all targets
                    }

                    Dictionary<Target, ObservableCollection<Tube>> tubeTargetDict = this.TubeTargetMapping(experiment);
                    // With target T2, only the T2 entry is kept. Targets not kept here are later
                    // filled from previous results.
                    Dictionary<Target, ObservableCollection<Tube>> filteredTubeTargetDict = target == null ? tubeTargetDict : tubeTargetDict.Where(d => d.Key == target).ToDictionary(d => d.Key, d => d.Value);

                    //First Normalize the curves and see how many different normalization are there
                    ObservableCollection<Target> targets = experiment.Targets;

                    // Only targets that appear both in experiment.Targets and in the filtered
                    // mapping get curves.
                    Dictionary<Target, Dictionary<Tube, FluorescenceCurve>> targetTubeCurves = GetTargetTubeCurves(targets, filteredTubeTargetDict);
                    this.NormalizeTubeResults(experiment, quantificationAnalysisBase, targets, filteredTubeTargetDict, targetTubeCurves, mappedNormalizedTubes, cqValues);
                }, token);

                quantificationAnalysisBase.CQValues = cqValues;
            }

            return resultNormalizedTubes;
        }

        /// <summary>
        /// In some cases we may not get all the curves from the tube curves, hence we reupdate the tube curve
        /// </summary>
        private Dictionary<Target, Dictionary<Tube, FluorescenceCurve>> GetTargetTubeCurves(ObservableCollection<Target> targets, Dictionary<Target, ObservableCollection<Tube>> tubeTargetDict)
        {
            // Targets with no tube entry are skipped, so the result can have fewer keys than
            // targets.
            Dictionary<Target, Dictionary<Tube, FluorescenceCurve>> targetTubeCurves = new Dictionary<Target, Dictionary<Tube, FluorescenceCurve>>();
            foreach (Target target in targets)
            {
                if (tubeTargetDict.ContainsKey(target))
                {
                    ObservableCollection<Tube> tubes;
                    tubes = tubeTargetDict[target];
                    targetTubeCurves[target] = this.CurvesFromTarget(tubes, target);
                }
            }
            return targetTubeCurves;
        }

        private Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target)
        {
            SerializableDictionary<Tube, FluorescenceCurve> tubeCurves = new SerializableDictionary<Tube, FluorescenceCurve>();
            // Only the first acquisition matching the target is used for each tube. Tubes with no
            // matching acquisition are left out of the result.
            for (int i = 0; i < tubes.Count; i++)
            {
                foreach (AcquisitionInformation information in tubes[i].AcquisitionInformations)
                {
                    if (information.Target == target)
                    {
                        tubeCurves.Add(tubes[i], information.FluorescenceCurve);
                        break;
                    }
                }
            }
            return tubeCurves;
        }

        private void NormalizeTubeResults(Experiment experiment, BasicQuantificationAnalysisBase quantificationAnalysisBase, ObservableCollection<Target> targets, Dictionary<Target, ObservableCollection<Tube>> tubeTargetDict, Dictionary<Target, Dictionary<Tube, FluorescenceCurve>> targetTubeCurves, Dictionary<Tube, NormalizedTube> mappedNormTubes, SerializableDictionary<int, SerializableDictionary<Target, double>> cQValues)
        {
            // Each analyzed target uses its own normalization settings, thresholds and left
            // threshold.
            foreach (Target target in tubeTargetDict.Keys)
            {
                NormalizationSettings normalizationSetting = quantificationAnalysisBase.NormalizationSettings[target];
                Dictionary<Tube, FluorescenceCurve> normalizedCurves = NormalizedCurveCalculator.PerformNormalization(targetTubeCurves[target], normalizationSetting);

                foreach (KeyValuePair<Tube, FluorescenceCurve> tubeCurvePair in normalizedCurves)
                {
                    // Position is one-based. A tube at Position 3 gives index 2 and maps to
                    // experiment.Runs[0].Tubes[2], which is the key used in mappedNormTubes.
                    int tubeIndex = tubeCurvePair.Key.Position - 1;
                    Tube experimentTube = experiment.Runs[0].Tubes[tubeIndex];

                    // Add throws if this tube already has a curve for the target.
                    mappedNormTubes[experimentTube].TargetAndNormCurves.Add(target, tubeCurvePair.Value);
                    // .Result blocks synchronously, which runs on the background task. Missing
                    // thresholds default to 0.0.
                    QuantificationCycleResult result = QuantificationCycleCalculator.Calculate(tubeCurvePair.Value, normalizationSetting, quantificationAnalysisBase.FluorescenceThreshold[target].GetValueOrDefault(), quantificationAnalysisBase.LeftThreshold[target].GetValueOrDefault()).Result;
                    // Curves with several threshold crossings or no crossing record no Cq value,
                    // so such tubes have no entry for the target.
                    if (!result.MultipleIntersections && !result.NoQuantificationCycleFound)
                    {
                        SerializableDictionary<Target, double> dict = new SerializableDictionary<Target, double>()
                         {
                             { target, result.QuantificationCycle }
                         };

                        // Tube index 2 analyzed for T1 and then T2 ends up as {2: {T1: c1, T2:
                        // c2}}. The dict built above is used only when the index is new.
                        if (cQValues.ContainsKey(tubeIndex))
                        {
                            cQValues[tubeIndex].Add(target, result.QuantificationCycle);
                        }
                        else
                        {
                            cQValues.Add(tubeIndex, dict);
                        }
                    }
                }
            }

            //put back the previous normalized result for target View under single target analysis
            if (mappedNormTubes.First().Value.TargetAndNormCurves.Count != targets.Count)
            {
                // Only the first tube's count is checked. When it is below the number of
                // experiment targets, as in a single-target run, the targets not analyzed get
                // their earlier curves back.
                foreach (Target target in targets)
                {
                    if (!tubeTargetDict.ContainsKey(target))//Only the ones without a result needs to update the previous value
                    {
                        foreach (var previousResult in quantificationAnalysisBase.NormalizedQuantificationResults)
                        {
                            FluorescenceCurve curve;
                            // Previous results without a curve for this target are skipped.
                            // Position is converted to a first-run tube in the same way as above.
                            if (previousResult.TargetAndNormCurves.TryGetValue(target, out curve))
                            {
                                int tubeIndex = previousResult.Tube.Position - 1;
                                Tube experimentTube = experiment.Runs[0].Tubes[tubeIndex];
                                mappedNormTubes[experimentTube].TargetAndNormCurves.Add(target, curve);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when there is no experiment or no analyses list. It returns false as soon
        /// as any analysis's plugin name matches the constant, which makes AnalyzeAsync analyze all
        /// targets.
        /// </summary>
        private bool CheckPluginCompatibility(Experiment experiment)
        {
            if (experiment == null || experiment.Analyses == null)
            {
                return true;
            }

            // string.Equals is ordinal and case-sensitive, so only an exact match of the plugin
            // name counts.
            Analysis analysis = experiment.Analyses.FirstOrDefault(a => a.PluginKey.Name.Equals(AbsoluteQuantificationPluginName));

            return analysis == null;
        }
    }
}
