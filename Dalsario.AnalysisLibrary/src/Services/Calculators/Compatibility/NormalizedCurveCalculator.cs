#define CODE_ANALYSIS
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Filters;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Utility;
using Dalsario.AnalysisLibrary.Exceptions;
using Dalsario.Infrastructure;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility
{
    /// <summary>
    /// Provides a series of methods for performing operations on curves.
    /// This calculator performs mathematical operations on the curves.
    /// For instance normalization, smoothing.
    /// </summary>
    public static class NormalizedCurveCalculator
    {
        /// <summary>
        /// Base of the logarithm and number of interpolation points per cycle used on normalization.
        /// </summary>
        private const double RELOAD_ON_PLATFORM_FACTOR = 10.0;

        /// <summary>
        /// Normalizes and smooths raw fluorescence data using the provided normalization settings.
        /// </summary>
        /// <param name="rawCurvesPerTubes">Raw fluorescence values per tube.</param>
        /// <param name="normalizationSettings">Settings used to normalize the fluorescence data.</param>
        /// <returns>Modified copies of the provided curves.</returns>
        [Tag("ServiceCall")]
        public static Dictionary<Tube, FluorescenceCurve> PerformNormalization(
            Dictionary<Tube, FluorescenceCurve> rawCurvesPerTubes,
            NormalizationSettings normalizationSettings)
        {
            #region SPE Query ID:#700011700 - TL : Adding Amplification Curve to Intermediate file
            if (rawCurvesPerTubes == null)
            {
                throw new ArgumentNullException("rawCurvesPerTubes");
            }

            if (normalizationSettings == null)
            {
                throw new ArgumentNullException("normalizationSettings");
            }

            var curvesPerTubes = new Dictionary<Tube, FluorescenceCurve>(
                rawCurvesPerTubes.Count);

            rawCurvesPerTubes.AsParallel().ForEach(rawCurvesPerTube =>
                                                   curvesPerTubes[rawCurvesPerTube.Key] = (FluorescenceCurve)rawCurvesPerTube.Value.DeepClone());

            // Cropping builds new curve objects, so everything below works on the cropped set.
            curvesPerTubes = (normalizationSettings.AreCropCycleOptionsEnabled)
                                 ? CropCycles(
                                     curvesPerTubes, normalizationSettings)
                                 : curvesPerTubes;


            // Calculate reaction efficiency for this curve.
            curvesPerTubes.ForEach(curvesPerTube => curvesPerTube.Value.Amplification =
                                       ReactionEfficiencyCalculator.CalculateAmplification(curvesPerTube.Value.Data));

            if (normalizationSettings.UseIgnoreFirst)
            {
                int? ignoreFirstcycle = normalizationSettings.StartNormalizationFromCycle;
                if (ignoreFirstcycle != null)
                {
                    System.Threading.Tasks.Parallel.ForEach<KeyValuePair<Tube, FluorescenceCurve>>(curvesPerTubes, curvesPerTube =>
                    {
                        if (curvesPerTube.Value != null && curvesPerTube.Value.Data != null)
                        {
                            ObservableCollection<double> curveData = curvesPerTube.Value.Data;
                            // The first toCycle values, counted from 1, are set to the value at
                            // cycle toCycle. For example, start 3 sets indices 0..2 to data[2].
                            // toCycle is capped at Count.
                            int toCycle = Math.Min(normalizationSettings.StartNormalizationFromCycle.Value, (int)curveData.Count());
                            // A start cycle of 0 or less leaves the curve unchanged.
                            if (toCycle < 1)
                            {
                                return;
                            }
                            double fillUntilValue = curveData[toCycle - 1];
                            for (int cycle = 0; cycle < toCycle; cycle++)
                            {
                                curveData[cycle] = fillUntilValue;
                            }
                        }
                    }
                    );
                }
            }

            if (normalizationSettings.RemoveNonAmplifiedCurves)
            {
                // Curves with no amplification value are left as they are. The threshold is
                // applied only to the others.
                IEnumerable<KeyValuePair<Tube, FluorescenceCurve>> curves = curvesPerTubes.Where(curves1 => curves1.Value.Amplification != null);                
                curves.ForEach(curvesPerTube => curvesPerTube.Value.Data = ReactionEfficiencyCalculator.ApplyReactionEfficiencyThreshold(curvesPerTube.Value.Data, curvesPerTube.Value.Amplification.GetValueOrDefault(), normalizationSettings.ReactionEfficiencyThreshold.GetValueOrDefault()));
            }

            // The largest max-minus-min across all curves, after ignore-first and the efficiency
            // threshold.
            double maxFluorescenceChange = CalculateMaximumFluorescenceChange(curvesPerTubes);
            // The NTC threshold is a fraction of the largest curve range, and that range is
            // floored at 0.1. For example, range 2.0 with NTCThreshold 0.05 gives 0.1. A null
            // NTCThreshold gives 0, so only perfectly flat curves are zeroed.
            double ntcThresholdPercentage = Math.Max(maxFluorescenceChange, 0.1) * normalizationSettings.NTCThreshold.GetValueOrDefault();
            var normalizedCurvesPerTubes = new SerializableDictionary<Tube, FluorescenceCurve>();

            curvesPerTubes.ForEach(curvePerTube =>
            {
                double takeOffPoint = 0;
                // NormalizeCurve writes the take-off point through ref. The value stays 0 only for
                // filter values not handled in the switch.
                ObservableCollection<double> normalized = FilterAndNormalizeCurve(curvePerTube.Value.Data, normalizationSettings,
                ntcThresholdPercentage, ref takeOffPoint);

                // The returned dictionary gets new FluorescenceCurve objects. Their Data is the
                // same collection instance that is also written back into the working copy below.
                normalizedCurvesPerTubes.Add(curvePerTube.Key,
                                             new FluorescenceCurve
                                             {
                                                 Data = normalized,
                                                 Amplification = curvePerTube.Value.Amplification,
                                                 TakeOffPoint = takeOffPoint
                                             });
                curvePerTube.Value.TakeOffPoint = takeOffPoint;
                curvePerTube.Value.Data = normalized;
            });
            #endregion //700011700
            #region SPE Query ID:#700011700 - TL : Adding Amplification Curve to Intermediate file
            return normalizedCurvesPerTubes;
            #endregion //700011700
        }

        private static Dictionary<Tube, FluorescenceCurve> CropCycles(Dictionary<Tube, FluorescenceCurve> curvesPerTubes, NormalizationSettings normalizationSettings)
        {
            var cropped = new Dictionary<Tube, FluorescenceCurve>();
            foreach (KeyValuePair<Tube, FluorescenceCurve> tubeCurve in curvesPerTubes)
            {
                var data = new ObservableCollection<double>();
                int start = normalizationSettings.CropFromStart.GetValueOrDefault();
                int end = normalizationSettings.CropToEnd.GetValueOrDefault();
                start = (start == 0 || start > tubeCurve.Value.Data.Count) ? 1 : start;
                end = (end == 0 || end > tubeCurve.Value.Data.Count) ? tubeCurve.Value.Data.Count : end;
                // The crop bounds are 1-based and inclusive. A bound of 0 or one past Count means
                // no crop on that side. For example, Count 40, start 5 and end 35 keep indices
                // 4..34, which is 31 values.
                IEnumerable<double> value = tubeCurve.Value.Data.Where((v, i) => (i >= start - 1) && (i < end));
                value.ForEach(data.Add);
                // The cropped curve carries only Data. Amplification is computed after cropping,
                // on the cropped values.
                cropped.Add(tubeCurve.Key, new FluorescenceCurve() { Data = data });
            }
            return cropped;
        }

        /// <summary>
        /// Calculates the maximum fluorescence change in all the curves.
        /// </summary>
        /// <param name="curves">The FluorescenceCollection.</param>
        /// <returns>The maximum fluorescence change in all the curves.</returns>
        private static double CalculateMaximumFluorescenceChange(IDictionary<Tube, FluorescenceCurve> curves)
        {
            double result = 0.0;

            foreach (FluorescenceCurve fluorescenceCurve in curves.Values)
            {
                if (fluorescenceCurve.Data != null && fluorescenceCurve.Data.Any())
                {
                    result = Math.Max(result, fluorescenceCurve.Data.Max() - fluorescenceCurve.Data.Min());
                }
            }

            return result;
        }

        /// <summary>
        /// This method performs the smoothing and normalization.
        /// </summary>
        /// <param name="fluorescenceValues">The array of fluorescence values to be normalized.</param>
        /// <param name="normalizationSettings">The NormalizationSettings.</param>
        /// <param name="ntcThresholdPercentage">The NTC threshold to be used.</param>
        /// <param name="takeOffPoint">Receives the take off point calculated on normalization.</param>
        /// <returns>A modified copy of the provided fluorescence values.</returns>
        private static ObservableCollection<double> FilterAndNormalizeCurve(
            IEnumerable<double> fluorescenceValues,
            NormalizationSettings normalizationSettings,
            double ntcThresholdPercentage,
            ref double takeOffPoint)
        {
            ObservableCollection<double> normalized = new ObservableCollection<double>(fluorescenceValues);

            // Light smooths before normalizing, while Medium and Heavy normalize first. A filter
            // value with no case returns an unnormalized copy and leaves takeOffPoint unchanged.
            switch (normalizationSettings.Filter)
            {
                case Filter.None:
                    normalized = NormalizeCurve(normalized,
                                                normalizationSettings,
                                                ntcThresholdPercentage,
                                                ref takeOffPoint);
                    break;
                case Filter.Light:
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(normalized.ToList(), 1));
                    List<double> lightDifferentiate = normalized.ToList();
                    // The list is passed to Differentiate and then smoothed as the derivative. The
                    // returned constant is handed back to Integrate to rebuild the curve.
                    double lightIntegrationConstant = FilterOperations.Differentiate(lightDifferentiate, DifferentiationType.Forward);
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(lightDifferentiate, 1));
                    normalized = new ObservableCollection<double>(FilterOperations.Integrate(normalized.ToList(), lightIntegrationConstant));
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(normalized.ToList(), 2));
                    normalized = NormalizeCurve(normalized, normalizationSettings, ntcThresholdPercentage, ref takeOffPoint);
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(normalized.ToList(), 2));
                    break;
                case Filter.Medium:
                    normalized = NormalizeCurve(normalized, normalizationSettings, ntcThresholdPercentage, ref takeOffPoint);
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(normalized.ToList(), 1));
                    List<double> mediumDifferentiate = normalized.ToList();
                    double mediumIntegrationConstant = FilterOperations.Differentiate(mediumDifferentiate, DifferentiationType.Forward);
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(mediumDifferentiate, 1));
                    normalized = new ObservableCollection<double>(FilterOperations.Integrate(normalized.ToList(), mediumIntegrationConstant));
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(normalized.ToList(), 2));
                    break;
                case Filter.Heavy:
                    normalized = NormalizeCurve(
                        normalized,
                        normalizationSettings,
                        ntcThresholdPercentage,
                        ref takeOffPoint);
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(normalized.ToList(), 2));
                    List<double> heavyDifferentiate = normalized.ToList();
                    double heavyIntegrationConstant = FilterOperations.Differentiate(
                        heavyDifferentiate,
                        DifferentiationType.Forward);
                    // Heavy uses smoothing width 2 throughout, where Medium uses 1 on the first
                    // two passes.
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(heavyDifferentiate.ToList(), 2));
                    normalized = new ObservableCollection<double>(FilterOperations.Integrate(
                        normalized.ToList(),
                        heavyIntegrationConstant));
                    normalized = new ObservableCollection<double>(FilterOperations.Smooth(normalized.ToList(), 2));
                    break;
            }

            return normalized;
        }

        /// <summary>
        /// This method performs the normalization.
        /// </summary>
        /// <param name="fluorescenceValues">The array of fluorescence values to be normalized.</param>
        /// <param name="normalizationSettings">The NormalizationSettings.</param>
        /// <param name="ntcThresholdPercentage">The NTC threshold to be used.</param>
        /// <param name="takeOffPoint">Receives the take off point calculated on normalization.</param>
        /// <returns>A modified copy of the provided fluorescence values.</returns>
        private static ObservableCollection<double> NormalizeCurve(
            ObservableCollection<double> fluorescenceValues,
            NormalizationSettings normalizationSettings,
            double ntcThresholdPercentage,
            ref double takeOffPoint)
        {
            #region Preconditions
            if (normalizationSettings == null)
            {
                throw new ArgumentNullException("normalizationSettings");
            }

            if (fluorescenceValues == null)
            {
                throw new ArgumentNullException("fluorescenceValues");
            }

            if (!fluorescenceValues.Any())
            {
                throw new ArgumentException(Errors.Normalization_NoRawData);
            }
            #endregion

            // We do a in-place conversion to a curve of log-base-10 values that are above 1.0
            for (int i = 0; i < fluorescenceValues.Count(); i++)
            {
                // The +1 shift makes a raw value of 0 equal to the baseline floor of 1.0, so it
                // maps to log 0. The shift does not change the range used by the NTC check below.
                fluorescenceValues[i] = fluorescenceValues[i] + 1;
            }

            // A curve whose whole range is within the NTC threshold is treated as flat and set to
            // all zeros. Every point then normalizes to 0 in the log loop.
            if (IsFluorescenseChangeBelowThreshold(fluorescenceValues, ntcThresholdPercentage))
            {
                for (int i = 0; i < fluorescenceValues.Count; i++)
                {
                    fluorescenceValues[i] = 0.0;
                }
            }

            // Slope correction needs the dynamic take-off point, so this combination is rejected.
            // The check runs after the in-place edits above, so the collection has already been
            // changed when it throws.
            if (!normalizationSettings.UseDynamicTube && normalizationSettings.UseSlopeCorrection)
            {
                throw new AnalysisException(
                    new RalsatraMessage(
                        Errors.MessageKeys.Normalization_SlopeCorrectionWithoutDynamicTube));
            }

            if (normalizationSettings.UseDynamicTube)
            {
                // The dynamic take-off is searched on the shifted values and sets how long the
                // background is.
                takeOffPoint = DynamicTube(fluorescenceValues, normalizationSettings);
            }
            else
            {
                // Without the dynamic tube the take-off point is fixed at cycle 5. If a start
                // cycle is set, the +1-shifted values are returned without the background or log
                // step.
                takeOffPoint = 5.0;
                if (normalizationSettings.StartNormalizationFromCycle.GetValueOrDefault() != 0)
                    return fluorescenceValues;
            }

            // Adding 0.5 before the int cast rounds the take-off point to the nearest whole cycle,
            // so the background runs from the start cycle up to that rounded take-off.
            int backgroundLength = (int)((takeOffPoint + 0.5) - normalizationSettings.StartNormalizationFromCycle.GetValueOrDefault());
            // The background span is resampled at RELOAD_ON_PLATFORM_FACTOR points per cycle, with
            // both ends included. For example, take-off 15.3 and start cycle 3 give
            // backgroundLength (int)(15.8 - 3) = 12, and (12 - 1) * 10 + 1 = 111 points.
            int normalizedSourceDataLength = (int)((backgroundLength - 1) * RELOAD_ON_PLATFORM_FACTOR + 1);

            var xValues = new ObservableCollection<double>();
            var backgroundFluorescenceValues = new ObservableCollection<double>();

            var localSlopeCorrection = normalizationSettings.UseSlopeCorrection;

            var cycleAverage = 0.0;

            // This branch needs backgroundLength of at least 2, which means at least one full
            // cycle of background. Otherwise the single-value fallback below is used.
            if (normalizedSourceDataLength > 1)
            {
                for (int i = 0; i < normalizedSourceDataLength; i++)
                {
                    // The x values start one cycle after StartNormalizationFromCycle and step by
                    // 0.1. Rounding to one decimal stops drift from adding 0.1 many times. For
                    // example, start 3 gives 4.0, 4.1, 4.2 and so on.
                    xValues.Add(
                        Math.Round(normalizationSettings.StartNormalizationFromCycle.GetValueOrDefault() + 1 + (i * (1 / RELOAD_ON_PLATFORM_FACTOR)), 1));
                }

                // The sample at index start is cycle start + 1, which matches the first x value.
                // This keeps the x and y lists aligned for the regression.
                backgroundFluorescenceValues = PointsArrayPartInterpolate(fluorescenceValues,
                  normalizationSettings.StartNormalizationFromCycle.GetValueOrDefault(),
                  backgroundLength,
                  RELOAD_ON_PLATFORM_FACTOR);

                for (int i = 0; i < backgroundFluorescenceValues.Count; i++)
                {
                    cycleAverage += backgroundFluorescenceValues[i];
                    // The running sum is turned into the mean only on the last item, so
                    // cycleAverage holds a sum until the loop ends.
                    cycleAverage = (i == backgroundFluorescenceValues.Count - 1 ? cycleAverage / backgroundFluorescenceValues.Count : cycleAverage);
                }
            }

            // It is the case where the background can not be used because it fails the loadOnPlateForNCycles condition
            // or for ignoreFirst condition.
            else
            {
                // With fewer than two background cycles there is no set of points to fit a line
                // to, so slope correction is turned off and a single fluorescence value is used as
                // the baseline.
                localSlopeCorrection = false;

                int start = (int)Math.Max(normalizationSettings.StartNormalizationFromCycle.GetValueOrDefault(), 1);
                int count = fluorescenceValues.Count() - 1;

                // The start cycle is 1-based and at least 1. It is capped at Count - 1 before
                // being turned into a 0-based index.
                cycleAverage = fluorescenceValues[Math.Min(start, count) - 1];
            }

            var slope = 0.0;


            // Slope correction replaces the flat mean with the regression line. Its offset becomes
            // the intercept and its slope is applied per index in the loop below.
            if (localSlopeCorrection)
            {
                var regression = RegressionLineCalculator.LinearRegression(xValues, backgroundFluorescenceValues);
                slope = regression.Slope;
                cycleAverage = regression.Offset;
            }

            // The main normalize loop.
            for (int i = 0; i < fluorescenceValues.Count; i++)
            {
                // The baseline is clamped to 1.0, so the divisor is never zero or negative. Values
                // shifted by +1 earlier meet this floor, and a zero raw value gives log10(1) = 0.
                double baseline = (slope * i) + cycleAverage;
                if (baseline < 1.0)
                {
                    baseline = 1.0;
                }
                var temp2 = fluorescenceValues[i] / baseline;
                double temp;
                // A non-positive ratio has no logarithm. Such points, including curves zeroed by
                // the NTC check, become 0.
                if (temp2 > 0)
                {
                    // This is change of base: ln(x) / ln(10) is log10(x).
                    temp = Math.Log(temp2) / Math.Log(RELOAD_ON_PLATFORM_FACTOR);
                }
                else
                {
                    temp = 0;
                }

                fluorescenceValues[i] = temp;
            }

            return fluorescenceValues;
        }

        private static bool IsFluorescenseChangeBelowThreshold(IList<double> fluorescenceValues, double ntcThreshold)
        {
            double max = fluorescenceValues.Max();
            double min = fluorescenceValues.Min();
            double range = max - min;

            if (Math.Abs(range) <= ntcThreshold)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This method calculates the peak cycle for the provided fluorescence values.
        /// </summary>
        /// <param name="fluorescenceValues">The fluorescence values.</param>
        /// <param name="ignoreFirst">Invisible cycles in the begining, don't participate in the calculation.</param>
        /// <returns>The approximated peak cycle on curve calculated by linear interpolation.</returns>
        [Tag("ServiceCall")]
        public static double CalculatePeakCycle(IList<double> fluorescenceValues, double ignoreFirst)
        {
            if (fluorescenceValues == null)
            {
                throw new ArgumentNullException("fluorescenceValues");
            }
            // When ignoreFirst is past the end, the peak search throws, whereas CalculateTakeoff
            // returns ignoreFirst.
            if (ignoreFirst > fluorescenceValues.Count)
            {
                throw new AnalysisException(new RalsatraMessage(Errors.MessageKeys.Normalization_NoLocalMaxsFound, ignoreFirst, fluorescenceValues.Count));
            }

            // Filter out noisy sample that get values like 0 0.1 0 0.1 0 0.1 0 0.1 ... and we get wrong result of CalculateLocalMaximums()
            ObservableCollection<double> transformed = new ObservableCollection<double>(TakeOffPointFilter.Transform(fluorescenceValues.ToList()));

            // @"localMaximums" list cycles are between ignorFirst and Count.
            ObservableCollection<double> localMaximums = GetLocalMaximums(transformed, 0, ignoreFirst, true);
            // @"interpolatedPoints" list cycles are between 0.5 and Count + 0.5.
            List<double> interpolatedPoints = CommonCalculator.CubicInterpolation(transformed, 4).ToList();

            return GetPeakCycle(localMaximums, interpolatedPoints);
        }

        /// <summary>
        /// This method calculates the peak cycle for the provided fluorescence values.
        /// </summary>
        /// <param name="localMaxima">Local maxima in the curve.</param>
        /// <param name="interpolatedPoints">Interpolated points of the fluorescence curve.</param>
        /// <returns>The approximated peak cycle on curve calculated by linear interpolation.</returns>
        [Tag("ServiceCall")]
        public static double GetPeakCycle(IList<double> localMaxima, IList<double> interpolatedPoints)
        {
            if (localMaxima == null || localMaxima.Count <= 0)
            {
                return Double.NaN;
            }

            // selecting the maximum in the range 
            double cycleAtMax = double.NaN;
            // Only maxima whose interpolated value is above 0 count. If none qualify, the result
            // stays NaN.
            double fluorescenceAtMax = 0;

            foreach (var localMaxCycle in localMaxima)
            {
                double selectedCycle = (double)localMaxCycle;
                double fluorescenceAtCycle = CommonCalculator.ItemInterpolation(interpolatedPoints, selectedCycle, 4d);

                if (fluorescenceAtCycle > fluorescenceAtMax)
                {
                    cycleAtMax = selectedCycle;
                    fluorescenceAtMax = fluorescenceAtCycle;
                }
            }

            return cycleAtMax;
        }

        /// <summary>
        /// This method calculates the take off point for the provided fluorescence values.
        /// </summary>
        /// <param name="fluorescenceValues">The fluorescence values.</param>
        /// <param name="ignoreFirst">Invisible cycles in the begining, don't participate in the calculation.</param>
        /// <returns>The approximated take off point calculated by linear interpolation.</returns>
        [Tag("ServiceCall")]
        public static double CalculateTakeoff(ObservableCollection<double> fluorescenceValues, double ignoreFirst)
        {
            if (fluorescenceValues == null)
            {
                throw new ArgumentNullException("fluorescenceValues");
            }

            // There are no cycles left to search, so the take-off point falls back to the ignored
            // range.
            if (ignoreFirst > fluorescenceValues.Count)
            {
                return ignoreFirst;
            }

            // Filter out noisy sample that get values like 0 0.1 0 0.1 0 0.1 0 0.1 ... and we get wrong result of CalculateLocalMaximums()
            IList<double> transformed = TakeOffPointFilter.Transform(fluorescenceValues.ToList());
            ObservableCollection<double> localTransformedValues = new ObservableCollection<double>(transformed);

            // @"localMaximums" list cycles are between ignorFirst and Count.
            ObservableCollection<double> localMaximums = GetLocalMaximums(localTransformedValues, 0, ignoreFirst, true);
            // @"interpolatedPoints" list cycles are between 0.5 and Count + 0.5.
            List<double> interpolatedPoints = CommonCalculator.CubicInterpolation(localTransformedValues, 4).ToList();

            return GetTakeOff(localMaximums, interpolatedPoints, ignoreFirst);
        }

        /// <summary>
        /// This method calculates the take off point for the provided fluorescence values.
        /// </summary>
        /// <param name="localMaximums">The array with local maximum points.</param>
        /// <param name="interpolatedPoints">The array with interpolated points.</param>
        /// <param name="ignoreFirst">Invisible cycles in the begining, don't participate in the calculation.</param>
        /// <returns>The approximated take off point calculated by linear interpolation.</returns>
        [Tag("ServiceCall")]
        public static double GetTakeOff(IList<double> localMaximums, IList<double> interpolatedPoints, double ignoreFirst)
        {
            const double TakeOffPercentageOfMaxValue = 0.25;

            // selecting the maximum in the range values from <ignoreFirst, Count + 0.5>

            double cycleAtMax = 0;
            // If no local maximum has a value above 0, cycleAtMax stays 0. The backward search
            // below then does not run and the result is ignoreFirst.
            double fluorescenceAtMax = 0;

            foreach (var localMaxCycle in localMaximums)
            {
                double selectedCycle = (double)localMaxCycle;
                double fluorescenceAtCycle = CommonCalculator.ItemInterpolation(interpolatedPoints, selectedCycle, 4d);

                if (fluorescenceAtCycle > fluorescenceAtMax)
                {
                    cycleAtMax = selectedCycle;
                    fluorescenceAtMax = fluorescenceAtCycle;
                }
            }

            double takeOffPoint = 0;

            #region SPE Query ID:#700009881 - ET : Turning off dynamic tube fixed the calc of take off point
            // selecting the first valid take off point from maximum to
            for (double interpolationPoint = cycleAtMax - 1; interpolationPoint >= 1; interpolationPoint -= .1)
            {
                double temp = CommonCalculator.ItemInterpolation(interpolatedPoints, interpolationPoint, 4d);
                if (temp < (fluorescenceAtMax * TakeOffPercentageOfMaxValue))
                {
                    takeOffPoint = interpolationPoint;
                    break;
                }
            }
            #endregion

            // Written as a negation so that NaN also falls back to ignoreFirst. A take-off point
            // inside the ignored cycles is not reported.
            if (!(takeOffPoint >= ignoreFirst))
            {
                return ignoreFirst;
            }

            return takeOffPoint;
        }

        /// <summary>
        /// The method interpolates the set of points with the provided step.
        /// </summary>
        /// <param name="fluorescenceValues">Fluorescence values of the curve.</param>
        /// <param name="start">Start cycle.</param>
        /// <param name="length">Interpolation lentgh.</param>
        /// <param name="interpolationPoints">Interpolation points count.</param>
        /// <returns>The interpolated points.</returns>
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "RV: No need to create a separate exception.")]
        private static ObservableCollection<double> PointsArrayPartInterpolate(ObservableCollection<double> fluorescenceValues, int start, int length, double interpolationPoints)
        {
            if (fluorescenceValues == null || !fluorescenceValues.Any())
            {
                throw new ArgumentNullException("fluorescenceValues");
            }

            // start must be a valid 0-based index. A start at or past Count throws before any
            // resampling.
            if (start < 0 || start >= fluorescenceValues.Count)
            {
                throw new IndexOutOfRangeException();
            }

            // Because length may be invalid value.
            var points = new ObservableCollection<double>();

            // if length is invalid value or length + start gets out of range of Count, we set length down to the right hand side limit
            if (length + start > fluorescenceValues.Count)
            {
                // The length is capped so that the resampled range ends at the last sample. The
                // break below guards any index past Count.
                length = fluorescenceValues.Count - start + 1;
            }

            // Example: length 12 gives resultSize 110. The loop runs i = 0..110, which is 111
            // points, matching normalizedSourceDataLength.
            int resultSize = (int)((length - 1) * interpolationPoints);
            if (length > 0)
            {
                int i = 0;
                int index = start;
                double step = 1 / interpolationPoints;
                while (i <= resultSize)
                {
                    // Add a rounding to get a more accurate rounding value.
                    // It remedy errors such as 36.30000008 rounds down, 36.3000001 rounds up
                    var nextPoint = (int)Math.Floor(index + (i * step) + 0.5);
                    if (nextPoint >= fluorescenceValues.Count)
                    {
                        break;
                    }

                    points.Add(fluorescenceValues[nextPoint]);
                    i++;
                }
            }

            return points;
        }

        /// <summary>
        /// This method performs calculation of the given curve, once it is determined that it is dynamically tube dependent.
        /// </summary>
        /// <param name="fluorescenceValues">The fluorescence values.</param>
        /// <param name="normalizationSettings">The normalizationSettings.</param>
        /// <returns>The take off point.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RV: This method is not called so shall we remove it with DALSARIO-2942.")]
        private static double DynamicTube(ObservableCollection<double> fluorescenceValues, NormalizationSettings normalizationSettings)
        {
            double takeOffPoint = CalculateTakeoff(fluorescenceValues, normalizationSettings.StartNormalizationFromCycle.GetValueOrDefault());
            // A MinTakeoffPoint of 0 or null turns this fallback off.
            if (Math.Abs(normalizationSettings.MinTakeoffPoint.GetValueOrDefault()) > Double.Epsilon)
            {
                if (takeOffPoint < normalizationSettings.MinTakeoffPoint.GetValueOrDefault())
                {
                    // The substitute take-off value is capped at the number of cycles.
                    takeOffPoint = Math.Min((double)fluorescenceValues.Count, normalizationSettings.TakeoffSetValue.GetValueOrDefault());
                }
            }
            return takeOffPoint;
        }

        /// <summary>
        /// This method creates an ObservableCollection{double} containing local maximums from a given curve.
        /// </summary>
        /// <param name="fluorescenceValues">The fluorescence values.</param>
        /// <param name="fluorescenceThreshold">The NTC threshold.</param>
        /// <param name="ignoreFirst">Ignoring first cycles.</param>
        /// <param name="shiftRightResult">Adds the cycle where a rising curve starts falling.</param>
        /// <returns>ObservableCollection{double} with local maximums cycle.</returns>
        public static ObservableCollection<double> GetLocalMaximums(ObservableCollection<double> fluorescenceValues, double fluorescenceThreshold, double ignoreFirst, bool shiftRightResult)
        {
            // Cycles are 1-based, so the scan starts at cycle 1 at the earliest.
            if (ignoreFirst < 1)
            {
                ignoreFirst = 1;
            }

            ObservableCollection<double> localMaximumsCollection = new ObservableCollection<double>();
            double flatStartCycle = 0;
            // The scan starts in Falling, so a maximum is only recorded after a rise has been
            // seen. A curve that starts at its peak and only falls yields no maximum.
            CurveDirection dir = CurveDirection.Falling;
            var curve = new ObservableCollection<double>(CommonCalculator.CubicInterpolation(fluorescenceValues, 4));
            double current = CommonCalculator.ItemInterpolation(curve, ignoreFirst, 4d);
            // The scan moves in 0.1-cycle steps up to Count on the interpolated curve, so the
            // cycles returned are fractional.
            for (double cycleNumber = ignoreFirst;cycleNumber <= fluorescenceValues.Count;cycleNumber += 0.1)
            {
                double next = CommonCalculator.ItemInterpolation(curve, cycleNumber, 4d);

                switch (dir)
                {
                    case CurveDirection.Rising:
                        // An almost-zero change while rising is treated as the start of a plateau.
                        // That plateau's maximum is then placed at its midpoint.
                        if (Math.Abs(current - next) <= 1e-17)
                        {
                            dir = CurveDirection.Steady;
                            flatStartCycle = cycleNumber - .1;
                        }

                        if (current > next)
                        {
                            if (next > fluorescenceThreshold && shiftRightResult)
                            {
                                // This records the first step that is lower, which is 0.1 cycle
                                // after the peak, and only when shiftRightResult is true.
                                localMaximumsCollection.Add(cycleNumber);
                            }

                            dir = CurveDirection.Falling;
                        }

                        break;
                    case CurveDirection.Steady:
                        if (current > next)
                        {
                            if (next > fluorescenceThreshold)
                            {
                                // A plateau's maximum is the midpoint between where it went flat
                                // and where it started falling.
                                localMaximumsCollection.Add((cycleNumber + flatStartCycle) / 2.0);
                            }
                            dir = CurveDirection.Falling;
                        }
                        break;
                    case CurveDirection.Falling:
                        if (current < next)
                        {
                            dir = CurveDirection.Rising;
                        }

                        break;
                }

                current = next;
            }

            return localMaximumsCollection;
        }


        /// <summary>
        /// This enum contains the posible curve directions.
        /// </summary>
        private enum CurveDirection
        {
            /// <summary>
            /// Rising direction.
            /// </summary>
            Rising,

            /// <summary>
            /// Steady direction.
            /// </summary>
            Steady,

            /// <summary>
            /// Falling direction.
            /// </summary>
            Falling,
        }
    }
}
