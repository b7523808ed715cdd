/*
 * Rescales melt-curve fluorescence for HRM analysis so that each tube's curve runs from 100 at the
 * start of a normalization region to 0 at its end. AnalyzeAsync picks the region groups, collects
 * each tube's points that lie in the start and end windows, and fits one least-squares line
 * through them. It then maps that line onto the target line through (start, 100) and (end, 0), and
 * applies the same mapping to every point inside the region. The work runs on a thread-pool task
 * and returns a new collection; the input collections are read but not changed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.Common.DataTypes;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
    public class HRMAnalysisService : ServiceBase, IHRMAnalysisService
    {
        private readonly IUnityContainer _iUnityContainer;

        public HRMAnalysisService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container)
            : base(eventAggregator, logger)
        {
            _iUnityContainer = container;
        }

        /// <summary>
        /// Returns one TargetTubesFluorescence per region group whose Target is valid. Each holds a
        /// MeltTubeFluorescence per input tube, except tubes whose processing threw, which are
        /// logged and left out.
        /// </summary>
        public async Task<ObservableCollection<TargetTubesFluorescence>> AnalyzeAsync(ObservableCollection<TargetTubesFluorescence> targetsTubesFluorescences,
            HRMPluginAnalysis hrmAnalysis, Target target)
        {
            var normalizedTargetTubes = new ObservableCollection<TargetTubesFluorescence>();
            await Task.Run(() =>
                {
                    // A null target means every region group in the analysis is normalized;
                    // otherwise only the groups for that target are.
                    var normalizationRegionsGroup = GetNormalizationRegionsGroup(hrmAnalysis, target);
                    foreach (var normalityRegionsGroup in normalizationRegionsGroup.Where(rg => rg.Target.IsValid()))
                    {
                        // First throws if the input has no entry for the group's target; this call
                        // is outside the per-tube try, so the exception leaves the task and is
                        // rethrown by the await.
                        var currentTargetTubesFluorescence = targetsTubesFluorescences.First(x => x.Target == normalityRegionsGroup.Target);
                        var startRegionFrom = normalityRegionsGroup.NormalizationRegion.StartRegionFrom ?? 0;
                        var endRegionTo = normalityRegionsGroup.NormalizationRegion.EndRegionTo ?? 0;

                        // With the intercept below, this gives the target line Y = 100 at
                        // startRegionFrom and Y = 0 at endRegionTo. For example, start 70 and end
                        // 90 give slope -5 and intercept 450.
                        var slope = -100 / (endRegionTo - startRegionFrom);
                        var intercept = -slope * endRegionTo;

                        var normalizedTargetTubesFluorescence = new TargetTubesFluorescence(normalityRegionsGroup.Target);
                        normalizedTargetTubes.Add(normalizedTargetTubesFluorescence);

                        foreach (var tubeFluorescence in currentTargetTubesFluorescence.TubeFluorescences)
                        {
                            try
                            {
                                var points = GetPointsOfInterest(tubeFluorescence, normalityRegionsGroup.NormalizationRegion);
                                var lineSlopeIntercept = GetSlopeIntercept(points);

                                // The identity mapping is used when the fitted slope is zero,
                                // since dividing by it is not possible.
                                var newSlope = 1d;
                                var newIntercept = 0d;
                                if (lineSlopeIntercept.Slope != 0)
                                {
                                    // With the fitted line y = m·x + c, these values make
                                    // newSlope·(m·x + c) + newIntercept equal slope·x + intercept.
                                    // Points on the fitted line therefore land exactly on the
                                    // target line.
                                    newSlope = slope / lineSlopeIntercept.Slope;
                                    newIntercept = (lineSlopeIntercept.Slope * intercept - slope * lineSlopeIntercept.Intercept) / lineSlopeIntercept.Slope;
                                }

                                var newCurveData = new ObservableCollection<Point>();

                                // If the group or its region is not valid, the tube is still added
                                // but with empty curve data.
                                if (normalityRegionsGroup.IsValid() && normalityRegionsGroup.NormalizationRegion.IsValid())
                                {
                                    foreach (var point in tubeFluorescence.CurveData)
                                    {
                                        // Only points between the outer bounds of the region are
                                        // kept. Points outside them are dropped, not scaled.
                                        if (point.X >= startRegionFrom && point.X <= endRegionTo)
                                        {
                                            newCurveData.Add(new Point(point.X, newSlope * point.Y + newIntercept));
                                        }
                                    }
                                }

                                var normalizedTubeFluorescence = new MeltTubeFluorescence(tubeFluorescence.Tube, newCurveData, startRegionFrom, endRegionTo,
                                    tubeFluorescence.Interval);
                                normalizedTargetTubesFluorescence.TubeFluorescences.Add(normalizedTubeFluorescence);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.Log(RalsatraLogCategory.Exception, ex);
                            }
                        }
                    }
                });
            return normalizedTargetTubes;
        }

        /// <summary>
        /// Ordinary least-squares fit of y on x over every point in the list. It uses the usual
        /// sums: slope = (N·Σxy − Σx·Σy) / (N·Σx² − (Σx)²) and intercept = ȳ − slope·x̄.
        /// </summary>
        private SlopeIntercept GetSlopeIntercept(List<Point> points)
        {
            double SumX = 0;
            double SumY = 0;
            double SumXY = 0;
            double SumXSquare = 0;
            int startIndex = 0;
            int endIndex = points.Count;
            //startIndex is inclusive and endIndex is exclusive
            for (int i = startIndex; i < endIndex; i++)
            {
                SumX += points[i].X;
                SumY += points[i].Y;
                SumXY += (points[i].X * points[i].Y);
                SumXSquare += (points[i].X * points[i].X);
            }
            int N = endIndex - startIndex;

            double xbar = SumX / N;
            double ybar = SumY / N;

            double Denom = ((N * SumXSquare) - (System.Math.Pow(SumX, 2.0)));

            double a = ((N * SumXY) - (SumX * SumY)) / Denom;

            // The fitted line passes through the mean point (x̄, ȳ).
            double b = ybar - (a * xbar);

            return new SlopeIntercept() {Slope = a, Intercept = b};
        }

        /// <summary>
        /// Returns the curve points that fall inside the start window (StartRegionFrom to
        /// StartRegionTo) or the end window (EndRegionFrom to EndRegionTo). Null bounds count as 0.
        /// </summary>
        private List<Point> GetPointsOfInterest(MeltTubeFluorescence tubeFluorescence, NormalizationRegion regionToAnalyze)
        {
            var maxTemp = tubeFluorescence.CurveData.Max(cd => cd.X);
            var minTemp = tubeFluorescence.CurveData.Min(cd => cd.X);
            // This is the average spacing between temperature samples. For example, 101 points
            // from 60 to 95 give a step of 0.35.
            var step = (maxTemp - minTemp) / (tubeFluorescence.CurveData.Count - 1);

            double normalizationStartMinTemp, normalizationStartMaxTemp;
            CalculateRegionTemperature(regionToAnalyze.StartRegionFrom ?? 0, regionToAnalyze.StartRegionTo ?? 0, step, out normalizationStartMinTemp,
                out normalizationStartMaxTemp);

            double normalizationRecheckMinTemp, normalizationRecheckMaxTemp;
            CalculateRegionTemperature(regionToAnalyze.EndRegionFrom ?? 0, regionToAnalyze.EndRegionTo ?? 0, step, out normalizationRecheckMinTemp,
                out normalizationRecheckMaxTemp);

            var points = new List<Point>();

            foreach (var point in tubeFluorescence.CurveData)
            {
                // A point lying in both windows is added only once.
                bool isNormalizationStart = point.X <= normalizationStartMaxTemp && point.X >= normalizationStartMinTemp;
                bool isNormalizationRecheck = point.X <= normalizationRecheckMaxTemp && point.X >= normalizationRecheckMinTemp;
                if (isNormalizationStart || isNormalizationRecheck)
                {
                    points.Add(point);
                }
            }
            return points;
        }

        /// <summary>
        /// Returns the window bounds as given, unless the window is narrower than one sample step.
        /// In that case the maximum becomes regionFrom + step, so the window spans at least one
        /// step of samples.
        /// </summary>
        private void CalculateRegionTemperature(double regionFrom, double regionEnd, double step, out double regionMinTemperature, out double regionMaxTemperature)
        {
            regionMinTemperature = regionFrom;
            regionMaxTemperature = regionEnd;
            
            if (System.Math.Abs(regionEnd - regionFrom) < System.Math.Abs(step))
            {
                regionMaxTemperature = regionMinTemperature + step;
                regionMinTemperature = regionMaxTemperature - step;
            }
        }

        private List<NormalizationRegionGroup> GetNormalizationRegionsGroup(HRMPluginAnalysis hrmAnalysis, Target target)
        {
            return target == null
                ? hrmAnalysis.NormalizationRegionGroup.ToList()
                : hrmAnalysis.NormalizationRegionGroup.Where(rg => rg.Target == target).ToList();
        }

        /// <summary>
        /// Result of GetSlopeIntercept, describing the line y = Slope·x + Intercept.
        /// </summary>
        private struct SlopeIntercept
        {
            public double Slope;
            public double Intercept;
        }
    }
}
