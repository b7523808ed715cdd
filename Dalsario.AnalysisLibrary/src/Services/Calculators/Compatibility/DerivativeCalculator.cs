/*
 * Turns per-tube fluorescence curves into processed curves by chaining smoothing, differentiation
 * and integration steps, each of which builds a new dictionary keyed by the same tubes. The
 * filter-driven Differentiate picks the chain. The overload that takes residues records one offset
 * per tube, and Integrate reads those offsets back, so differentiation must fill the shared
 * residues dictionary before integration uses it. Flip negates every value of a deep-cloned curve,
 * and the numeric work of each step is done by Utility.FilterOperations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Microsoft.Practices.Unity.InterceptionExtension;

using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility
{
    /// <summary>
    /// Provides a means of calculating derivatives of raw curves.
    /// </summary>
    public static class DerivativeCalculator
    {
        /// <summary>
        /// Differentiate raw curves of tubes depending on the normalization mode for a particular step.
        /// </summary>
        /// <param name="rawCurvesPerTubes">Raw Curves per tubes.</param>
        /// <param name="normalizationSettings">The normalization parameters.</param>
        /// <returns>The processed curves corresponding to the input raw curves.</returns>
        [Tag("ServiceCall")]
        public static Dictionary<Tube, FluorescenceCurve> Differentiate(
            Dictionary<Tube, FluorescenceCurve> rawCurvesPerTubes,
            NormalizationSettings normalizationSettings)
        {
            // Stays null when the filter matches none of the cases, so the default branch makes
            // the method return null.
            Dictionary<Tube, FluorescenceCurve> outputCurves = null;

            // Shared by every differentiation and integration in the chosen chain, with its
            // initial capacity set to the tube count.
            Dictionary<Tube, double> residues = new Dictionary<Tube, double>(rawCurvesPerTubes.Count);

            switch (normalizationSettings.Filter)
            {
                // Smooths, differentiates twice, smooths again and integrates once, so the chain
                // ends one integration short of its two differentiations. Each differentiation
                // overwrites the tube's residue: the first stores r1, the second replaces it with
                // r2, and Integrate adds back r2.
                case Dalsario.AnalysisLibrary.DataTypes.Compatibility.Filter.Heavy:
                    outputCurves = Smooth(rawCurvesPerTubes, 2);
                    outputCurves = Differentiate(outputCurves, residues);
                    outputCurves = Differentiate(outputCurves, residues);
                    outputCurves = Smooth(outputCurves, 1.5);
                    outputCurves = Integrate(outputCurves, residues);
                    break;
                // A single differentiation with no smoothing; the residues it fills are not read
                // again here.
                case Dalsario.AnalysisLibrary.DataTypes.Compatibility.Filter.None:
                    outputCurves = Differentiate(rawCurvesPerTubes, residues);
                    break;
                // Same chain as Heavy, with smoothing levels 1 and then 0.5 instead of 2 and then
                // 1.5.
                case Dalsario.AnalysisLibrary.DataTypes.Compatibility.Filter.Light:
                    outputCurves = Smooth(rawCurvesPerTubes, 1);
                    outputCurves = Differentiate(outputCurves, residues);
                    outputCurves = Differentiate(outputCurves, residues);
                    outputCurves = Smooth(outputCurves, 0.5);
                    outputCurves = Integrate(outputCurves, residues);
                    break;
                // Same chain again, with level 1 for both smoothing passes.
                case Dalsario.AnalysisLibrary.DataTypes.Compatibility.Filter.Medium:
                    outputCurves = Smooth(rawCurvesPerTubes, 1);
                    outputCurves = Differentiate(outputCurves, residues);
                    outputCurves = Differentiate(outputCurves, residues);
                    outputCurves = Smooth(outputCurves, 1);
                    outputCurves = Integrate(outputCurves, residues);
                    break;
                default:
                    break;
            }

            return outputCurves;
        }

        /// <summary>
        /// Smooths the raw curves.
        /// </summary>
        /// <param name="inputCurvesPerTubes">The input curves per tube.</param>
        /// <param name="level">The smoothing level.</param>
        /// <returns>The smoothed curves.</returns>
        public static Dictionary<Tube, FluorescenceCurve> Smooth(
            Dictionary<Tube, FluorescenceCurve> inputCurvesPerTubes,
            double level)
        {
            // Each output entry reuses the input's tube key, so the result has exactly one curve
            // per input tube.
            var smoothDictionary = new Dictionary<Tube, FluorescenceCurve>();
            foreach (var keyValuePair in inputCurvesPerTubes)
            {
                // ToList makes a separate list, so FilterOperations.Smooth does not work on the
                // input curve's own collection.
                var rawData = keyValuePair.Value.Data.ToList();
                var outputData = Utility.FilterOperations.Smooth(rawData, level);
                // Only Data is set on the new curve, and no other property of the input curve is
                // carried over.
                var result = new FluorescenceCurve { Data = new ObservableCollection<double>(outputData) };
                smoothDictionary.Add(keyValuePair.Key, result);
            }

            return smoothDictionary;
        }

        /// <summary>
        /// Differentiates raw curves.
        /// </summary>
        /// <param name="inputCurvesPerTubes">Raw curves per tubes.</param>
        /// <param name="residues">The differentiation offsets.</param>
        /// <returns>Differentiated curves.</returns>
        /// <exception cref="System.ArgumentNullException">If an input is null.</exception>
        [Tag("ServiceCall")]
        public static Dictionary<Tube, FluorescenceCurve> Differentiate(
            Dictionary<Tube, FluorescenceCurve> inputCurvesPerTubes,
            Dictionary<Tube, double> residues)
        {
            // Residues is not checked for null here, and it is written only for curves with more
            // than two points.
            if (inputCurvesPerTubes == null)
            {
                throw new ArgumentNullException("inputCurvesPerTubes");
            }

            var outputCurves = new Dictionary<Tube, FluorescenceCurve>();
            foreach (var keyValuePair in inputCurvesPerTubes)
            {
                var temp = new FluorescenceCurve();
                var dataCount = keyValuePair.Value.Data.Count;
                // A curve of two or fewer points still gets an output entry: a fresh
                // FluorescenceCurve with no Data assigned. No residue is recorded for that tube,
                // so any residue stored by an earlier call stays in place.
                if (keyValuePair.Value.Data != null && dataCount > 2)
                {
                    // The derivative is read back from this copied list after the call, and the
                    // call's return value is kept as the residue, so the input curve's collection
                    // is never handed over.
                    var data = new List<double>();
                    data.AddRange(keyValuePair.Value.Data);
                    var residue = Utility.FilterOperations.Differentiate(data, Utility.DifferentiationType.Forward);
                    temp.Data = new ObservableCollection<double>(data);
                    // The indexer adds or overwrites the entry, so a second differentiation
                    // replaces the residue left by the first.
                    residues[keyValuePair.Key] = residue;
                }

                outputCurves.Add(keyValuePair.Key, temp);
            }

            return outputCurves;
        }

        /// <summary>
        /// Integrates the smoothed and derivative curves.
        /// </summary>
        /// <param name="inputCurvesPerTubes">Derivative curves per tube.</param>
        /// <param name="residues">Residues for integration per tube.</param>
        /// <returns>Integrated curves per tube.</returns>
        /// <exception cref="System.ArgumentNullException">If an input is null.</exception>
        [Tag("ServiceCall")]
        public static Dictionary<Tube, FluorescenceCurve> Integrate(
            Dictionary<Tube, FluorescenceCurve> inputCurvesPerTubes,
            Dictionary<Tube, double> residues)
        {
            if (inputCurvesPerTubes == null)
            {
                throw new ArgumentNullException("inputCurvesPerTubes");
            }

            if (residues == null)
            {
                throw new ArgumentNullException("residues");
            }

            var outputCurves = new Dictionary<Tube, FluorescenceCurve>();
            foreach (var keyValuePair in inputCurvesPerTubes)
            {
                var temp = new FluorescenceCurve();
                var dataCount = keyValuePair.Value.Data.Count;
                // Uses the same more-than-two-points threshold as Differentiate, and shorter
                // curves come out with Data unassigned.
                if (keyValuePair.Value.Data != null && dataCount > 2)
                {
                    var data = new List<double>();
                    data.AddRange(keyValuePair.Value.Data);
                    // Tubes with no recorded residue, such as those skipped during
                    // differentiation, are integrated with an offset of 0.
                    var residue = residues.ContainsKey(keyValuePair.Key) ? residues[keyValuePair.Key] : 0;
                    temp.Data = new ObservableCollection<double>(
                        Utility.FilterOperations.Integrate(data, residue));
                }

                outputCurves.Add(keyValuePair.Key, temp);
            }

            return outputCurves;
        }

        /// <summary>
        /// Flips the raw curve about the X axis.
        /// </summary>
        /// <param name="inputCurvesPerTubes">Raw curves per tube.</param>
        /// <returns>Flipped curves.</returns>
        /// <exception cref="ArgumentNullException">If the input is null.</exception>
        [Tag("ServiceCall")]
        public static Dictionary<Tube, FluorescenceCurve> Flip(Dictionary<Tube, FluorescenceCurve> inputCurvesPerTubes)
        {
            if (inputCurvesPerTubes == null)
            {
                throw new ArgumentNullException("inputCurvesPerTubes");
            }

            var outputCurves = new Dictionary<Tube, FluorescenceCurve>();
            foreach (var keyValuePair in inputCurvesPerTubes)
            {
                // Cloning first means negating in place leaves the caller's curve unchanged.
                var temp = keyValuePair.Value.DeepClone();
                for (int i = 0; i < temp.Data.Count; i++)
                {
                    // Each value changes sign, for example [1.5, -2] becomes [-1.5, 2].
                    temp.Data[i] *= -1;
                }

                outputCurves.Add(keyValuePair.Key, temp);
            }

            return outputCurves;
        }
    }
}
