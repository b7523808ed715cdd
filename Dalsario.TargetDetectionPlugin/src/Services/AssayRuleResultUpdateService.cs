/*
 * Rebuilds an analysis's assay rule results from its tube results and target detection settings,
 * handing each rule and result evaluation to the result calculation service.
 * UpdateAssayRuleResults walks each assay assignment whose tube is in use and, for each calculable
 * assay on it, gathers target rule results from that tube, from control tubes sharing the assay
 * and from the pooled set of both. It then computes per-target results for the tube alone and uses
 * them and the rule results to pick one assay rule result, or a placeholder when none can be
 * picked. The pooled list of tube results is filled by the sample and control steps and read by
 * the pooled step, so their call order matters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.Infrastructure;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Resources;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Holds no state between calls besides the two injected services; each update replaces the
    /// analysis's assay rule results wholesale.
    /// </summary>
    public class AssayRuleResultUpdateService : ServiceBase, IAssayRuleResultUpdateService
    {
        /// <summary>
        /// Performs every target rule, target result and assay rule calculation, and decides which
        /// assays can be calculated at all.
        /// </summary>
        private readonly ITargetDetectionResultCalculationService _resultCalculationService;
        /// <summary>
        /// Supplies the empty symbol shown as the result of placeholder assay rule results.
        /// </summary>
        private readonly IConstantsService _constantService;

        public AssayRuleResultUpdateService(IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger, ITargetDetectionResultCalculationService resultCalculationService, IConstantsService constantService)
            : base(eventAggregator, logger)
        {
            _resultCalculationService = resultCalculationService;
            _constantService = constantService;
        }

        #region Implementation of IAssayRuleResultUpdateService

        /// <summary>
        /// Assigns a fresh collection to analysis.AssayRuleResults on every call, so an analysis
        /// without tube results ends up with an empty collection rather than keeping its old
        /// results.
        /// </summary>
        public void UpdateAssayRuleResults(TargetDetectionAnalysis analysis, ObservableCollection<Tube> tubes)
        {
            var assayRuleResults = new ObservableCollection<AssayRuleResult>();
            if (analysis.AnalysisTubeResults.Any())
            {
                var assaysAvailableForAnalysis = GetAssaysAvailableForAnalysis(analysis);

                // Left lazy, so this filter is re-run for every assay; only rules with an assay
                // are kept, which lets rule.Assay.Equals below run without a null check.
                var validAssayRules = analysis.TargetDetectionSettings.AssayRules.Where(x => x.Assay != null);
                // Materialised once because the same valid target rules are enumerated many times
                // per tube and assay.
                var validTargetRules = analysis.TargetDetectionSettings.TargetRules.Where(rule => rule.IsValid()).ToList();

                foreach (var assayAssignment in analysis.TargetDetectionSettings.AssayAssignments)
                {
                    // Assignments pointing at a position with no tube, or at a tube whose sample
                    // is marked not in use, are skipped and produce no result.
                    var tube = tubes.FirstOrDefault(t => t.Position.Equals(assayAssignment.TubePosition));
                    if (tube != null && tube.Sample.SampleType != SampleType.NotInUse)
                    {
                        // Assays outside the calculable list are skipped, so an assigned assay the
                        // calculation service rejects yields no entry, not even a placeholder.
                        foreach ( var assay in assayAssignment.AssociatedAssays.Where(assaysAvailableForAnalysis.Contains))
                        {
                            var targetRuleResults = DetermineTargetRuleResults(analysis,
                                assay.Targets, validTargetRules, tube, tubes, assay);

                            var tubeResults = DetermineTargetResults(analysis, tubes, assay.Targets, validTargetRules,
                                tube).ToList();

                            AssayRuleResult assayRuleResult = null;
                            // Any error in a per-target result for this tube blocks assay rule
                            // evaluation, leaving the placeholder to be used instead.
                            if (tubeResults.All(result => !result.HasResultError))
                            {
                                assayRuleResult = DetermineAssayRuleResult(assay,
                                                                           validAssayRules.Where(rule => rule.Assay.Equals(assay) && rule.IsValid()).ToList(),
                                                                           targetRuleResults, tube);
                            }
                            // Falls back to the placeholder both when evaluation was blocked and
                            // when no assay rule produced a result, so every calculable assay on
                            // an in-use tube gets exactly one entry.
                            assayRuleResult = assayRuleResult ?? GetDummyAssayRuleResult(assay, tube);
                            // The per-target results are attached to the chosen or placeholder
                            // result alike.
                            assayRuleResult.TargetResults.AddRange(tubeResults);
                            assayRuleResults.Add(assayRuleResult);
                        }
                    }
                }
            }
            analysis.AssayRuleResults = assayRuleResults;
        }

        #endregion

        #region Methods

        private ObservableCollection<TargetRuleResult> DetermineTargetRuleResults(TargetDetectionAnalysis analysis,
            IEnumerable<Target> targets, IList<TargetRule> targetRules, Tube tube,
            ObservableCollection<Tube> tubes, Assay assay)
        {
            // Shared scratch list: the sample and control steps append tube results to it, the
            // pooled step evaluates rules against it, and it is cleared before the next target.
            var allTubeResults = new List<TubeResults>();
            var results = new ObservableCollection<TargetRuleResult>();
            foreach (var target in targets)
            {
                results.AddRange(DetermineTargetRuleResultsForSamples(analysis, target, targetRules, tube, tubes, allTubeResults));
                results.AddRange(DetermineTargetRuleResultsForControls(analysis, target, targetRules, assay, tubes, allTubeResults));
                results.AddRange(DetermineTargetRuleResultsForAll(analysis, target, tubes, targetRules, allTubeResults));
                // Without this clear, the pooled rules of a later target would also see tube
                // results gathered for earlier targets.
                allTubeResults.Clear();
            }
            return results;
        }

        private IEnumerable<TargetRuleResult> DetermineTargetRuleResultsForSamples(TargetDetectionAnalysis analysis, Target target,
            IEnumerable<TargetRule> targetRules, Tube tube, ObservableCollection<Tube> tubes, IList<TubeResults> allTubeResults)
        {
            var results = new ObservableCollection<TargetRuleResult>();
            // Single throws unless exactly one tube result exists for the tube.
            var currentTubeResult =
                analysis.AnalysisTubeResults.Single(r => r.Tube.Equals(tube));
            // Only a test sample tube joins the pooled list; the test-sample rules below are still
            // evaluated against the current tube whatever its sample type.
            if (tube.Sample.SampleType == SampleType.TestSample)
            {
                allTubeResults.Add(currentTubeResult);
            }
            var rules = targetRules.Where(rule => rule.Target.Equals(target) && rule.SampleType.Equals(SampleType.TestSample));
            foreach (var rule in rules)
            {
                // A missing fluorescence or left threshold for the target is passed as 0.
                results.Add(_resultCalculationService.CalculateTargetRuleResult(rule, currentTubeResult,
                    analysis.NormalizationSettings[target],
                    analysis.FluorescenceThreshold[target] ?? 0,
                    analysis.LeftThreshold[target] ?? 0, tubes));
            }
            return results;
        }

        private IEnumerable<TargetRuleResult> DetermineTargetRuleResultsForControls(TargetDetectionAnalysis analysis,
            Target target, IEnumerable<TargetRule> targetRules, Assay assay, ObservableCollection<Tube> tubes, List<TubeResults> allTubeResults)
        {
            IList<SampleType> controlSampleTypes = new List<SampleType>
                {
                    SampleType.NonTemplateControl,
                    SampleType.NegativeControl,
                    SampleType.PositiveControl,
                    SampleType.PositiveControl
                };
            // Lazy sequence of every tube position assigned this assay; it is re-enumerated for
            // each candidate tube result below.
            var relatedTubes = analysis.TargetDetectionSettings.AssayAssignments.Where(
                assignment => assignment.AssociatedAssays.Contains(assay)).Select(assignment => assignment.TubePosition);
            var results = new ObservableCollection<TargetRuleResult>();
            foreach (var controlSampleType in controlSampleTypes)
            {
                // Picks the tube results of this control type that belong to tubes running the
                // same assay.
                var tubeResultsAssignedToControlSampleType =
                    analysis.AnalysisTubeResults.Where(
                        result => result.Tube.Sample.SampleType.Equals(controlSampleType)
                        && relatedTubes.Any(position => position == result.Tube.Position)).ToList();
                // Added to the pooled list even when no rule for this target is evaluated below.
                allTubeResults.AddRange(tubeResultsAssignedToControlSampleType);
                if (tubeResultsAssignedToControlSampleType.Any())
                {
                    // Control rules are evaluated only if at least one matching control tube has a
                    // quantification result for the target.
                    if (tubeResultsAssignedToControlSampleType.Any(result =>
                        result.QuantificationResults.Any(qr => qr.Target.Equals(target))))
                    {
                        // A rule without a sample type is treated as not in use, so it never
                        // matches a control type here.
                        var rules = targetRules.Where(
                            rule => rule.Target.Equals(target)
                            && (rule.SampleType ?? SampleType.NotInUse).Equals(controlSampleType));
                        foreach (var rule in rules)
                        {
                            // Unlike the sample step, all matching control tube results are
                            // evaluated together by one call.
                            results.Add(_resultCalculationService.CalculateTargetRuleResult(rule,
                                tubeResultsAssignedToControlSampleType, analysis.NormalizationSettings[target],
                                analysis.FluorescenceThreshold[target] ?? 0,
                                analysis.LeftThreshold[target] ?? 0, tubes));
                        }
                    }
                }
            }
            return results;
        }

        private IEnumerable<TargetRuleResult> DetermineTargetRuleResultsForAll(TargetDetectionAnalysis analysis,
            Target target, ObservableCollection<Tube> tubes, IEnumerable<TargetRule> targetRules,
            IList<TubeResults> allTubeResults)
        {
            var results = new ObservableCollection<TargetRuleResult>();
            // Rules whose sample type is not in use apply to the pooled set: the test sample tube,
            // if it is one, plus the control tubes of the assay.
            var filteredTargetRules = targetRules.Where(rule => rule.Target.Equals(target)
                && rule.SampleType.Equals(SampleType.NotInUse));
            foreach (var targetRule in filteredTargetRules)
            {
                results.Add(_resultCalculationService.CalculateTargetRuleResult(targetRule, allTubeResults,
                    analysis.NormalizationSettings[target],
                    analysis.FluorescenceThreshold[target] ?? 0,
                    analysis.LeftThreshold[target] ?? 0, tubes));
            }
            return results;
        }

        private IEnumerable<TargetResult> DetermineTargetResults(TargetDetectionAnalysis analysis,
            ObservableCollection<Tube> tubes, IEnumerable<Target> targets, IEnumerable<TargetRule> targetRules,
            Tube tube)
        {
            var results = new ObservableCollection<TargetRuleResult>();
            foreach (var target in targets)
            {
                // Unlike the split evaluation above, this only uses the current tube, with rules
                // for its own sample type plus the not-in-use rules.
                var rules = targetRules.Where(rule => rule.Target.Equals(target)
                    && (rule.SampleType.Equals(tube.Sample.SampleType) || rule.SampleType.Equals(SampleType.NotInUse)));
                foreach (var rule in rules)
                {
                    results.Add(_resultCalculationService.CalculateTargetRuleResult(rule,
                        analysis.AnalysisTubeResults.Single(r => r.Tube.Equals(tube)),
                        analysis.NormalizationSettings[target],
                        analysis.FluorescenceThreshold[target] ?? 0,
                        analysis.LeftThreshold[target] ?? 0, tubes));
                }
            }

            var tubeResults = new ObservableCollection<TargetResult>();
            // Produces exactly one target result per target, even for a target with no matching
            // rules, in which case an empty rule result list is passed on.
            foreach (var target in targets)
            {
                var targetResults = results.Where(rule => rule.Target.Equals(target)).ToList();
                var result = _resultCalculationService.CalculateTargetResult(target, targetResults,
                    analysis.AnalysisTubeResults.Single(r => r.Tube.Equals(tube)),
                    analysis.NormalizationSettings[target],
                    analysis.FluorescenceThreshold[target] ?? 0, analysis.LeftThreshold[target] ?? 0, tubes);
                tubeResults.Add(result);
            }
            return tubeResults;
        }

        private AssayRuleResult DetermineAssayRuleResult(Assay assay, IList<AssayRule> assayRules, ObservableCollection<TargetRuleResult> targetRuleResults, Tube tube)
        {
            AssayRuleResult result = null;
            // Walking from the last rule to the first and overwriting on each non-null result
            // means the earliest qualifying rule wins; for example, if rules at indices 0 and 2
            // both yield results, index 2 is taken first and then replaced by index 0.
            for (int index = assayRules.Count - 1; index >= 0; index--)
            {
                if (tube.Sample.SampleType.Equals(assayRules.ElementAt(index).SampleType)
                    && assayRules.ElementAt(index).Assay.Equals(assay))
                {
                    var requiredResults = assayRules.ElementAt(index).AssayRuleOperations.Select(operation => operation.TargetRule);
                    // A rule qualifies only if each target rule its operations reference has a
                    // result without errors; a rule with no operations qualifies trivially.
                    if (requiredResults.All(targetRule => targetRuleResults.Any(r => r.TargetRule.Equals(targetRule) && r.ResultErrors.Count == 0)))
                    {
                        var validResult =  _resultCalculationService.CalculateAssayRuleResult(assayRules.ElementAt(index), targetRuleResults, tube);
                        // A null from the calculation keeps any result chosen so far; if no rule
                        // yields one, null is returned and the caller uses the placeholder.
                        if (validResult != null)
                        {
                            result = validResult;
                        }
                    }
                }
            }
            return result;
        }

        private AssayRuleResult GetDummyAssayRuleResult(Assay assay, Tube tube)
        {
            // The placeholder rule carries only the assay, so the result identifies the assay
            // without referring to any configured rule.
            var dummyRule = new AssayRule() {Assay = assay};
            var dummy = new AssayRuleResult(dummyRule, tube) {IsResultValid = false, NoResult = true, Result = _constantService.EmptySymbol};
            return dummy;
        }
        #endregion

        /// <summary>
        /// Also used by UpdateAssayRuleResults to filter assigned assays; membership there is
        /// checked with the list's Contains against these assays.
        /// </summary>
        public IList<Assay> GetAssaysAvailableForAnalysis(TargetDetectionAnalysis analysis)
        {
            return analysis.TargetDetectionSettings.Assays.Where(a => _resultCalculationService.CanAssayRuleResultBeCalculated(a, analysis.TargetDetectionSettings)).ToList();
        }
    }
}
