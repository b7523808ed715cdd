using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Exceptions;
using static Dalsario.AnalysisLibrary.Resources.Errors;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
using Dalsario.AnalysisLibrary.Utils;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.ObjectModel.Enums;
using Dalsario.TargetDetectionPlugin.Common.Services;
using Labels = Dalsario.TargetDetectionPlugin.Resources.Labels;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public class TargetDetectionResultCalculationService : ServiceBase, ITargetDetectionResultCalculationService
    {
        #region fields

        private readonly IAssayRuleManipulationService _assayRuleManipulationService;
        private readonly ITubesInformationService _tubesInformationService;

        #endregion

        #region constructors

        public TargetDetectionResultCalculationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IAssayRuleManipulationService assayRuleManipulationService, ITubesInformationService tubesInformationService)
            : base(eventAggregator, logger)
        {
            _assayRuleManipulationService = assayRuleManipulationService;
            _tubesInformationService = tubesInformationService;
        }
        #endregion

        #region ITargetDetectionResultCalculationService Member

        /// <summary>
        /// Calculates the overall result of a target if all rule results are calculated and returns a TargetResult.
        /// </summary>
        /// <param name="target">Target for which the result should be calculated.</param>
        /// <param name="targetRuleResults">Rule results of this target.</param>
        /// <param name="tubeResult">Results of the target.</param>
        /// <param name="normalizationSettings">Normalization settings of this target.</param>
        /// <param name="fluorescenceThreshold">Threshold of this target.</param>
        /// <param name="leftThreshold">Left Threshold of this target.</param>
        /// <param name="tubes">Tube in this target.</param>
        /// <returns>The TargetResult.</returns>
        public TargetResult CalculateTargetResult(
            Target target, IList<TargetRuleResult> targetRuleResults,
            TubeResults tubeResult, NormalizationSettings normalizationSettings,
            double fluorescenceThreshold,
            double leftThreshold, ObservableCollection<Tube> tubes)
        {
            var result = new TargetResult(target);
            var resultErrors = new List<TargetRuleResultError>();

            // RecalculationWorker calculates no rule results if there is no rule defined for a target
            if (!targetRuleResults.Any())
            {
                // Determine target errors that can be deduced from it and not the specific rule results
                var targetResultErrors = DetermineTargetResultError(target, tubeResult, normalizationSettings, fluorescenceThreshold, leftThreshold, tubes);
                if (targetResultErrors != TargetRuleResultError.None)
                {
                    resultErrors.Add(targetResultErrors);
                }
            }
            // if at least one rule result has result errors, these errors are taken over
            else if (targetRuleResults.Any(targettRuleResult => targettRuleResult.ResultErrors.Any()))
            {
                foreach (var ruleResult in targetRuleResults.Where(result1 => result1.ResultErrors.Any()))
                {
                    resultErrors.AddRange(ruleResult.ResultErrors);
                }
            }
            else
            {
                // Add tube result flags
                foreach (var ruleResult in targetRuleResults.Where(result12 => result12.Target.Equals(target) && !result12.IsResultValid && result12.TargetRule.Flag != null))
                {
                    if (!result.Flags.Contains(ruleResult.Flag))
                    {
                        result.Flags.Add(ruleResult.Flag);
                    }
                }
            }

            // Predefined flags should be placed at the beginning
            foreach (var resultError in resultErrors)
            {
                switch (resultError)
                {
                    case TargetRuleResultError.MultipleCq:
                        if (!result.Flags.Contains(Labels.Analysis_Flag_MultiCq))
                        {
                            result.Flags.Add(Labels.Analysis_Flag_MultiCq);
                        }
                        break;
                    case TargetRuleResultError.OutlierRemoval:
                        if (!result.Flags.Contains(Labels.Analysis_Flag_OutlierRemoval))
                        {
                            result.Flags.Add(Labels.Analysis_Flag_OutlierRemoval);
                        }
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }

            // The error state depends only on errors, not on flags from failed rules.
            result.HasResultError = resultErrors.Any();
            return result;
        }

        /// <summary>
        /// Calculates the result of a target rule.
        /// </summary>
        /// <param name="targetRule">Rule to be calculated.</param>
        /// <param name="tubeResult">Results of the target.</param>
        /// <param name="normalizationSettings">Normalization settings of in this target.</param>
        /// <param name="fluorescenceThreshold">Threshold of in this target.</param>
        /// <param name="leftThreshold">Left Threshold of in this target.</param>
        /// <param name="tubes">Tube in this target.</param>
        /// <returns>TargetRuleResult.</returns>
        public TargetRuleResult CalculateTargetRuleResult(TargetRule targetRule,
            TubeResults tubeResult, NormalizationSettings normalizationSettings,
            double fluorescenceThreshold, double leftThreshold, ObservableCollection<Tube> tubes)
        {
            TargetRuleResult result;
            double? cqValue;
            var ruleResultError = DetermineTargetResultError(targetRule.Target, tubeResult, normalizationSettings, fluorescenceThreshold, leftThreshold, tubes);

            if (ruleResultError != TargetRuleResultError.None)
            {
                result = new TargetRuleResult(targetRule)
                {
                    IsResultValid = false
                };
                result.ResultErrors.Add(ruleResultError);
            }
            else
            {
                result = new TargetRuleResult(targetRule);
                // Exactly one quantification result per target is expected; none or duplicates
                // throw.
                var quantificationResult = tubeResult.QuantificationResults.Single(res => res.Target.Equals(targetRule.Target));
                result.IsResultValid = IsResultValid(targetRule, quantificationResult);
                if (!result.IsResultValid)
                {
                    cqValue = quantificationResult.CqValue;
                    // The NoCq flag is only set for Cq comparison rules whose failure came from a
                    // missing Cq, not from a Cq on the wrong side of the parameter.
                    if (!cqValue.HasValue && (result.TargetRule.Rule.Equals(Rule.CqGreater) || result.TargetRule.Rule.Equals(Rule.CqLower)))
                    {
                        result.Flag = Labels.Analysis_Flag_NoCq;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Calculates the result of a target rule.
        /// </summary>
        /// <param name="targetRule">Rule to be calculated.</param>
        /// <param name="tubeResults">Results of in this target.</param>
        /// <param name="normalizationSettings">Normalization settings of in this target.</param>
        /// <param name="fluorescenceThreshold">Threshold of in this target.</param>
        /// <param name="leftThreshold">Left Threshold of in this target.</param>
        /// <param name="tubes">Tube in this target.</param>
        /// <returns>TargetRuleResult.</returns>
        public TargetRuleResult CalculateTargetRuleResult(TargetRule targetRule,
            IList<TubeResults> tubeResults, NormalizationSettings normalizationSettings,
            double fluorescenceThreshold, double leftThreshold, ObservableCollection<Tube> tubes)
        {
            var result = new TargetRuleResult(targetRule);
            var allResultsValid = true;
            foreach (var tubeResult in tubeResults)
            {
                var tubeResult1 = CalculateTargetRuleResult(targetRule, tubeResult, normalizationSettings, fluorescenceThreshold, leftThreshold, tubes);
                // The combined result is valid only if every tube result is valid; an empty list
                // stays valid.
                allResultsValid &= tubeResult1.IsResultValid;
                if (tubeResult1.ResultErrors.Any())
                {
                    result.ResultErrors.AddRange(tubeResult1.ResultErrors);
                }

                // Only the flag of the last tube survives, since each iteration overwrites it.
                result.Flag = tubeResult1.Flag;
            }

            result.IsResultValid = allResultsValid;
            return result;
        }

        /// <summary>
        /// Determines whether a TargetRuleResult is valid or not.
        /// </summary>
        /// <param name="targetRule">Rule applied.</param>
        /// <param name="quantificationResult">Results to check.</param>
        /// <returns>True if the result is valid; false otherwise.</returns>
        private bool IsResultValid(TargetRule targetRule, QuantificationResultsDetails quantificationResult)
        {
            var calculatedCqValue = quantificationResult.CqValue;
            var rule = targetRule.Rule;

            if (rule != null)
                switch (rule.Value)
                {
                    case Rule.CqGreater:
                        // Null Cq or null parameter makes the lifted comparison false, so the rule
                        // is invalid; the HasValue checks repeat that.
                        return calculatedCqValue > targetRule.Parameter && calculatedCqValue.HasValue && targetRule.Parameter.HasValue;
                    case Rule.CqLower:
                        return calculatedCqValue < targetRule.Parameter && calculatedCqValue.HasValue && targetRule.Parameter.HasValue;
                    case Rule.NoCq:
                        return !calculatedCqValue.HasValue;
                    case Rule.AnyCq:
                        return calculatedCqValue.HasValue;
                }
            // A null rule or a rule value not listed above throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Calculates the assay rule result for a given assay rule with the already calculated target rule results.
        /// </summary>
        /// <param name="assayRule">Assay rule to be calculated.</param>
        /// <param name="targetRuleResults">Target rule results in this analysis run.</param>
        /// <param name="tube">Tube to calculate the rule for.</param>
        /// <returns>Assay result; null if the result cannot be calculated.</returns>
        public AssayRuleResult CalculateAssayRuleResult(AssayRule assayRule,
            ObservableCollection<TargetRuleResult> targetRuleResults, Tube tube)
        {
            var result = CalculateAssayRuleResultRecursive(assayRule, targetRuleResults);

            // A false rule evaluation gives null rather than an invalid result, so callers only
            // see results for rules that matched.
            if (!result) return null;

            var assayResult = new AssayRuleResult(assayRule, tube) { IsResultValid = true, Result = assayRule.Result, ResultColor = assayRule.Color };
            return assayResult;
        }

        /// <summary>
        /// Calculates the result of an assay recursively.
        /// </summary>
        /// <param name="assayRule">Assay rule to be calculated of.</param>
        /// <param name="targetRuleResults">Target rule results to be used.</param>
        /// <returns>Assay result.</returns>
        private bool CalculateAssayRuleResultRecursive(AssayRule assayRule,
            ObservableCollection<TargetRuleResult> targetRuleResults)
        {
            // Without an OR conjunction every operation is ANDed; a rule with no operations
            // evaluates true.
            if (!_assayRuleManipulationService.HasRuleConjunction(assayRule, ConjunctionType.OR))
            {
                var assayResult = true;
                foreach (var operation in assayRule.AssayRuleOperations)
                {
                    // Exactly one rule result must match each operation's target rule, otherwise
                    // Single throws before the null check is reached.
                    var ruleResult = targetRuleResults.Single(ruleResult1 => ruleResult1.TargetRule.Equals(operation.TargetRule));
                    if (ruleResult != null)
                    {
                        assayResult = assayResult && ruleResult.IsResultValid;
                    }
                }

                return assayResult;
            }
            var result = false;
            // The rule is split at its first OR and each part evaluated recursively, so AND binds
            // tighter than OR; evaluation stops once one part is true.
            var splittedRules = _assayRuleManipulationService.SplitAssayRuleByFirstConjunction(assayRule, ConjunctionType.OR);
            foreach (var rule in splittedRules)
            {
                result = result || CalculateAssayRuleResultRecursive(rule, targetRuleResults);
            }

            return result;
        }

        /// <summary>
        /// Determines if the assay rule result is ready for calculation. This means that enough target rule results 
        /// are available to triger a calculation. Only used for the Result Summary view.
        /// </summary>
        /// <param name="assay">Assay to check.</param>
        /// <param name="settings">Target detection settings to use.</param>
        /// <returns>True if an assay rule result can be calculated; false otherwise.</returns>
        public bool CanAssayRuleResultBeCalculated(Assay assay, TargetDetectionSettings settings)
        {
            // all assays, rules and targets must be valid
            var allAssayRulesValid = settings.AssayRules.Where(rule => rule.Assay != null && rule.Assay.Equals(assay)).All(rule => rule.IsValid());
            // Target rules are included when their target belongs to the assay.
            var allTargetRulesValid = settings.TargetRules.Where(rule => assay.Targets.Any(t => t.Equals(rule.Target))).All(rule => rule.IsValid());
            return assay.IsValid() && allAssayRulesValid && allTargetRulesValid;
        }

        private TargetRuleResultError DetermineTargetResultError(Target target, TubeResults tubeResults,
            NormalizationSettings normalizationSettings, double fluorescenceThreshold,
            double leftThreshold, ObservableCollection<Tube> tubes)
        {
            // Exit function if the normalized plot stoped
            var quantificationResult = tubeResults.QuantificationResults.Single(result => result.Target.Equals(target));
            var normalizedTubeCurve = quantificationResult.NormalizedCurve;
            // Missing or empty normalized data yields no error, so such a curve goes on to normal
            // rule evaluation.
            if (normalizedTubeCurve == null)
            {
                return TargetRuleResultError.None;
            }

            if (normalizedTubeCurve.Data == null)
            {
                return TargetRuleResultError.None;
            }

            if (normalizedTubeCurve.Data.Count == 0)
            {
                return TargetRuleResultError.None;
            }

            // The curve is interpolated with precision 4, the same value passed to the
            // intersection count, so indices there map back onto these points.
            var preCalcNormalizedPoints = CommonCalculator.CubicInterpolation(normalizedTubeCurve.Data, 4).ToList();

            if (
                preCalcNormalizedPoints == null ||
                !preCalcNormalizedPoints.Any())
            {
                throw new AnalysisException(new RalsatraMessage(MessageKeys.QuantificationCycleCalculation_CurveInvalid));
            }

            // With crop options the left threshold is shifted into cropped-curve coordinates: left
            // threshold 10 with CropFromStart 3 gives 10 - 3 + 1 = 8.
            var tLeftThresholdCurveOffset = normalizationSettings.AreCropCycleOptionsEnabled
                ? (leftThreshold - normalizationSettings.CropFromStart.GetValueOrDefault() + 1)
                : leftThreshold;

            // The left border is never below cycle 1, even when cropping moves the offset to zero
            // or below.
            var intersectionLeftBorder = Math.Max(1, tLeftThresholdCurveOffset);
            var intersectionUpperBorder = normalizedTubeCurve.Data.Count;
            const double iPricision = 4;
            var intersectionCount = CountIntersectionsWithThreshold(preCalcNormalizedPoints, fluorescenceThreshold, intersectionLeftBorder, intersectionUpperBorder, iPricision);

            // More than one crossing of the fluorescence threshold marks the curve as multiple Cq;
            // this check runs before outlier removal, so a curve can never carry both errors.
            if (intersectionCount > 1)
            {
                return TargetRuleResultError.MultipleCq;
            }

            if (!normalizationSettings.RemoveNonAmplifiedCurves) return TargetRuleResultError.None;

            // prevent multicq for target efficiency outside of previously set thresholds
            if (normalizationSettings.ReactionEfficiencyThreshold >= 0.0 && normalizationSettings.ReactionEfficiencyThreshold.HasValue && quantificationResult.Efficiency < normalizationSettings.ReactionEfficiencyThreshold + 1)
            {
                return TargetRuleResultError.OutlierRemoval;
            }

            var curves = _tubesInformationService.CurvesFromTarget(tubes, quantificationResult.Target);
            // The largest fluorescence change among the target's curves is floored at 0.1 so that
            // a set of flat curves still gives a nonzero cut-off; a missing NTC threshold gives
            // zero, so only curves with no change at all are removed.
            var normalizedChangeThreshold = Math.Max(CalculateMaximumFluorescenceChange(curves), 0.1) * normalizationSettings.NTCThreshold.GetValueOrDefault();
            // The tube of these results must be a key of the returned curves, or the indexer
            // throws.
            var testNormalizedChange = curves[tubeResults.Tube].Data.Max() - curves[tubeResults.Tube].Data.Min();

            // A curve whose own change is at or below the scaled maximum is treated as
            // non-amplified and removed as an outlier.
            if (Math.Abs(testNormalizedChange) <= normalizedChangeThreshold)
            {
                return TargetRuleResultError.OutlierRemoval;
            }

            return TargetRuleResultError.None;
        }

        /// <summary>
        /// Calculates how often a curve crosses the threshold between a given start and end point.
        /// </summary>
        /// <param name="points">Curve to be checked.</param>
        /// <param name="threshold">Threshold to approach.</param>
        /// <param name="leftThreshold">Start point on the curve.</param>
        /// <param name="upper">End point on the curve.</param>
        /// <param name="precision">Amount of double scalings between each pair of points.</param>
        /// <returns>Amount of crossings of the curve and the threshold between the start and end point.</returns>
        public int CountIntersectionsWithThreshold(IList<double> points,
            double threshold, double leftThreshold, double upper, double precision)
        {
            var result = 0;
            // Fractional borders shrink inward: a left border of 2.3 starts at cycle 3 and an
            // upper border of 40.7 ends at cycle 40.
            var left = Math.Ceiling(leftThreshold);
            var right = Math.Floor(upper);

            if (left < 1)
            {
                left = 1;
            }

            // check if we have enough points to perforemed mapping
            var scaled = left * precision;

            if (scaled >= points.Count)
            {
                return 0;
            }

            var resultChecked = default(bool?);
            while (left <= right)
            {
                if (left >= points.Count)
                {
                    break;
                }

                // here we really start performing the calculation
                var pointRes = CommonCalculator.ItemInterpolation(points, left, precision);
                // A point exactly on the threshold counts as below it, so touching the threshold
                // from below and falling back is not a crossing.
                var positive = Math.Sign(pointRes - threshold) == 1;
                // The first sampled point only sets the starting side; every later change of side
                // adds one crossing, so a curve that crosses up and back down counts two.
                if (resultChecked.HasValue)
                {
                    if (positive != resultChecked)
                    {
                        result++;
                    }
                }

                resultChecked = positive;
                // Steps of 0.1 cycle, so a curve crossing and re-crossing within one tenth of a
                // cycle counts as no crossing. Repeated double addition can drift, so the last
                // step near right may fall just past it and be skipped.
                left += 0.1;
            }

            return result;
        }

        private static double CalculateMaximumFluorescenceChange(Dictionary<Tube, FluorescenceCurve> curves)
        {
            var result = 0.0;

            foreach (var curve in curves.Values)
            {
                if (curve.Data != null && curve.Data.Any())
                {
                    // Curves with null or empty data are ignored, so an all-empty set gives 0.
                    result = Math.Max(result, curve.Data.Max() - curve.Data.Min());
                }
            }

            return result;
        }

        #endregion
    }
}
