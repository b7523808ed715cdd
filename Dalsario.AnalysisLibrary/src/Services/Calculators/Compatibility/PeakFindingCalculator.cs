/*
 * Finds melt peaks for each tube's melt curve and returns them as temperatures. LocalMaxs turns
 * the temperature threshold into a logical curve position with ToLogical. It then scans each curve
 * with GetLocalMaximums and converts the positions found back to temperatures with ToPhysical.
 * GetLocalMaximums cubic-interpolates the raw data and walks it in 0.1 steps, using a
 * Rising/Steady/Falling state machine. A peak is kept only when the value just after it exceeds
 * the peak threshold.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Unity.InterceptionExtension;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility
{
    public static class PeakFindingCalculator
    {
        /// <summary>
        /// Two neighbouring interpolated values closer than this count as equal, which starts a
        /// plateau (Steady state).
        /// </summary>
        private const double Epsilon = 1E-12; // 10^-12
        private const double CubicInterpolationScale = 4.0;
        /// <summary>
        /// Because this is false, the scan starts in Falling, so a peak is reported only after the
        /// curve has first risen inside the scanned range.
        /// </summary>
        private const bool FlipSigns = false;

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        [Tag("ServiceCall")]
        public static Dictionary<Tube, ObservableCollection<double>> LocalMaxs(Dictionary<Tube, FluorescenceCurve> meltCurvesPerTubes, double meltStartTemperature, double meltStep, MeltSettings meltSettings, int interpolationScale)
        {
            if (meltCurvesPerTubes == null)
                throw new ArgumentNullException("meltCurvesPerTubes");
            if (meltCurvesPerTubes.Count < 1)
                throw new NotSupportedException();
            if ((meltCurvesPerTubes.First().Value) == null || (meltCurvesPerTubes.First().Value.Data == null))
                throw new NotSupportedException();
            if ((meltCurvesPerTubes.First().Value.Data.Count < 1))
                throw new NotSupportedException();

            var peakThreshold = meltSettings.MeltPeakThreshold;
            // For example, a threshold of 0.5 becomes -0.5 unless MeltFlipSigns is set. A null
            // threshold ends up as 0 when GetValueOrDefault is applied later.
            if (!meltSettings.MeltFlipSigns) peakThreshold = peakThreshold * -1; // we get the inverted curve, so we flip sign internally
            var meltThreshold = meltSettings.MeltTemperatureThreshold;
            // Example: start 60, step 0.5, scale 4 and threshold 65 give (65 - 60) * 4 / 0.5 + 1 =
            // 41. A null threshold becomes 0 and is raised to 1 in GetLocalMaximums.
            meltThreshold = ToLogical(meltThreshold.GetValueOrDefault(), meltStartTemperature, meltStep, interpolationScale);

            var returnValue = new Dictionary<Tube, ObservableCollection<double>>();
            foreach (var tube in meltCurvesPerTubes)
            {
                var tubeKey = tube.Key;
                var curveData = tube.Value.Data;
                var workingDataSet = curveData.ToList();
                var localMaximums = GetLocalMaximums(curveData, ref workingDataSet, peakThreshold.GetValueOrDefault(), meltThreshold.GetValueOrDefault(), false);
                var observable = new ObservableCollection<double>();
#pragma warning disable 0612
                // ToPhysical reverses ToLogical, so logical 41 maps back to 60 + 40 * 0.5 / 4 =
                // 65. Every reported position is at least 1, so ToPhysical does not throw here.
                observable.AddRange(localMaximums.Select(localMaximum => ToPhysical(localMaximum, meltStartTemperature, meltStep, interpolationScale)));
#pragma warning restore 0612
                returnValue.Add(tubeKey, observable);
            }
            return returnValue;
        }

        private static IList<double> GetLocalMaximums(IList<double> curveData, ref List<double> workingDataSet, double peakThreshold, double meltThreshold, bool shiftRightResult)
        {
            // Positions are 1-based, so the scan cannot start before the first point.
            if (meltThreshold < 1) meltThreshold = 1; // nothing < 1 for this curve case
            var localMaximums = new List<double>();
            var fluorescenceData = CommonCalculator.CubicInterpolation(curveData, 4).ToList();
            workingDataSet = fluorescenceData.ToList();
            var prevMaxItem = 0d;
            var direction = FlipSigns ? CurveDirection.Rising : CurveDirection.Falling;
            var currItem = CommonCalculator.ItemInterpolation(fluorescenceData, meltThreshold, CubicInterpolationScale);
            // x is a logical position that is interpolated at scale 4 and stops at the raw point
            // count.
            for (double x = meltThreshold; x <= curveData.Count; x += 0.1)
            {
                var nextItem = CommonCalculator.ItemInterpolation(fluorescenceData, x, CubicInterpolationScale);
                switch (direction)
                {
                    case CurveDirection.Rising:
                        // When the curve stops changing, the scan records the plateau start as the
                        // previous position.
                        if (Math.Abs(currItem - nextItem) <= Epsilon)
                        {
                            direction = CurveDirection.Steady;
                            prevMaxItem = x - .1;
                        }
                        // A drop after a rise puts the peak at the previous position, x - 0.1. The
                        // scan returns to Falling even when the peak is below the threshold.
                        if (currItem > nextItem)
                        {
                            if (nextItem > peakThreshold)
                            {
                                if (shiftRightResult) // shift the local max by 0.1 to the right to better match the non-flipped curve result
                                    localMaximums.Add(x);
                                else localMaximums.Add(x - .1);
                            }
                            direction = CurveDirection.Falling;
                        }
                        break;
                    case CurveDirection.Steady:
                        if (currItem > nextItem)
                        {
                            if (nextItem > peakThreshold)
                                localMaximums.Add((x + prevMaxItem) / 2);
                            direction = CurveDirection.Falling;
                        }
                        break;
                    case CurveDirection.Falling:
                        // While falling, the scan only waits for the next rise and records
                        // nothing.
                        if (currItem < nextItem)
                        {
                            direction = CurveDirection.Rising;
                        }
                        break;
                    default:
                        throw new NotImplementedException();
                }

                currItem = nextItem;
            }

            return localMaximums;
        }

        private enum CurveDirection { Rising, Steady, Falling };

        /// <summary>
        /// Temperatures at or below the start map to 0. Otherwise each step is divided into
        /// interpolationScale logical units, offset by 1 because positions are 1-based.
        /// </summary>
        private static double ToLogical(double physical, double startTemperature, double step, int interpolationScale)
        {
            if (step <= 0 || interpolationScale <= 0)
                throw new NotSupportedException();
            if (physical <= startTemperature)
                return 0;
            return ((physical - startTemperature) * interpolationScale / step + 1);  //Might be rounding errors
        }

        /// <summary>
        /// Positions below 1 have no temperature and are rejected.
        /// </summary>
        private static double ToPhysical(double logical, double startTemperature, double step, int interpolationScale)
        {
            if (logical < 1 || interpolationScale <= 0)
                throw new NotSupportedException();
            return (startTemperature + (logical - 1) * step / interpolationScale);  //Might be rounding errors
        }
    }
}
