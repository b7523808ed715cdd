using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;

namespace Dalsario.AnalysisLibrary.Services
{
    using System.Text.RegularExpressions;

    using Ralsatra.ApplicationFramework.Foundation.Exceptions;

    /// <summary>The results aggregation service.</summary>
    public class ResultsAggregationService : ServiceBase, IResultsAggregationService
    {
        /// <summary>Initializes a new instance of the <see cref="ResultsAggregationService" /> class.</summary>
        /// <param name="container">The unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="constantsService">The constants service.</param>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA1801:ReviewUnusedParameters",
            MessageId = "container",
            Justification = "AB: Left for backwards compatibility")]
        [SuppressMessage(
            "Microsoft.Usage",
            "CA1801:ReviewUnusedParameters",
            MessageId = "constantsService",
            Justification = "AB: Left for backwards compatibility")]
        public ResultsAggregationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container, IConstantsService constantsService)
            : base(eventAggregator, logger) { }

        /// <summary>Initializes a new instance of the <see cref="ResultsAggregationService" /> class.</summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public ResultsAggregationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger) { }

        /// <summary>The initialize aggregated quantification results.</summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The <see cref="GroupResults" />.</returns>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "CD: Ignore.")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "CD: TODO: Refactor.")]
        public ObservableCollection<GroupResults> InitializeAggregatedQuantificationResults(Experiment experiment)
        {
            // Returns null, not an empty collection, when any required part of the experiment is
            // absent. Only the first run is used below.
            if (experiment == null || experiment.RunProfile == null || experiment.RunProfile.RunPhases == null
                || experiment.Runs == null || experiment.Runs.Count < 1 || experiment.Runs[0].Tubes == null)
            {
                return null;
            }

            // Get all acquisitions.
            var acquisitions = experiment.RunProfile.RunPhases.OfType<Cycling>().Select(phase => phase)
                .SelectMany(cyclingPhase => cyclingPhase.CycleSteps, (cyclingPhase, cycleStep) => new { cyclingPhase, cycleStep }).SelectMany(a => a.cycleStep.Acquisitions, (a, acquisition) => acquisition).ToList();
            var acquitisionGroupResults = new ObservableCollection<GroupResults>();

            // Find all targets.
            var targetList = experiment.Targets.Where(x => acquisitions.Exists(a => a.AcquisitionPointID == x.AcquisitionPointId)).ToList();

            // Iterate all the available sample group.
            foreach (var sampleGroup in experiment.SampleGroups)
            {
                // Iterate for all the available targets.
                foreach (var target in targetList)
                {
                    // Acquisition of the target.
                    var acquisition = acquisitions.FirstOrDefault(x => x.AcquisitionPointID == target.AcquisitionPointId);
                    if (acquisition == null)
                    {
                        continue;
                    }

                    // A tube counts when its sample is in this group and it has information for
                    // this exact acquisition and target pair.
                    var resultTubes = experiment.Runs[0].Tubes
                        .Where(tube => tube.Sample.BiologicalGroups.Contains(sampleGroup) && tube.AcquisitionInformations.Any(acq => acq.Acquisition == acquisition && acq.Target == target))
                        .ToList();

                    // Pairs with no tubes make no group, so the result holds only groups that have
                    // tubes.
                    if (resultTubes.Count < 1)
                    {
                        continue;
                    }

                    acquitisionGroupResults.Add(
                    new GroupResults()
                    {
                        SampleGroup = sampleGroup,
                        Target = target,
                        Acquisition = acquisition,
                        GroupedTubes = new ObservableCollection<Tube>(resultTubes)
                    });
                }
            }

            // Align the group results across the acquisitions.
            var aggregatedGroupResults = this.AlignGroupResultsAcrossAcquisitions(acquitisionGroupResults);
            return aggregatedGroupResults;
        }

        /// <summary>
        /// Splits groups so that every acquisition of the same sample group ends up with groups
        /// holding the same tube sets, which lets rows line up across channels. It runs again on
        /// its own output until a pass makes no split.
        /// </summary>
        private ObservableCollection<GroupResults> AlignGroupResultsAcrossAcquisitions(ObservableCollection<GroupResults> originalGroupResuls)
        {
            // Order the groups by result count.
            var orderedGroupResults = originalGroupResuls.OrderBy(x => x.GroupedTubes.Count).ToList();

            // New list built during the algorithm.
            var resultList = new ObservableCollection<GroupResults>();

            bool alignmentNotRequired = true;

            // Iterate for each group results list
            foreach (var resultsList in orderedGroupResults)
            {
                var acquisition = resultsList.Acquisition;
                var sampleGroup = resultsList.SampleGroup;
                var tubes = resultsList.GroupedTubes.ToList();

                // Always add the first result.
                if (tubes.Any())
                {
                    if (!resultList.Contains(resultsList))
                    {
                        resultList.Add(resultsList);
                    }

                    if (tubes.Count > 0)
                    {
                        // For alignment..rest of the acquisitions in group
                        var restOfTheGroupResults = originalGroupResuls.Where(x => x.Acquisition != acquisition && x.SampleGroup == sampleGroup).ToList();

                        // Now find the intersection of results.
                        foreach (var results in restOfTheGroupResults)
                        {
                            var other = results.GroupedTubes.ToList();

                            // Join the results.
                            var res = other.Join(tubes, left => left, right => right, (left, right) => left).ToList();

                            // If the intersection is complete..split off the remaining tubes.
                            if (res.Count == tubes.Count)
                            {
                                var diff = other.Except(res).ToList();
                                if (diff.Any())
                                {
                                    // Any split means another pass is needed, because the new
                                    // remainder group may itself need cutting against other
                                    // acquisitions.
                                    alignmentNotRequired = false;
                                    foreach (var tube in diff)
                                    {
                                        // This removes tubes from the group's own collection. The
                                        // collection passed in is changed in place as well as the
                                        // returned list.
                                        results.GroupedTubes.Remove(tube);
                                    }

                                    // The remainder starts with the mean, spread and selection
                                    // state copied from the group it came from. They stay that way
                                    // until the next update recomputes them for the smaller tube
                                    // set.
                                    var groupNull = new GroupResults(
                                        ConstantValues.EmptySymbol,
                                        ConstantValues.CqFormatPattern)
                                    {
                                        SampleGroup = results.SampleGroup,
                                        Acquisition = results.Acquisition,
                                        Target = results.Target,
                                        CqMean = results.CqMean,
                                        CqStandardDeviation = results.CqStandardDeviation,
                                        SelectedState = results.SelectedState,
                                        GroupedTubes = new ObservableCollection<Tube>(diff)
                                    };
                                    resultList.Add(groupNull);
                                }

                                if (!resultList.Contains(results))
                                {
                                    resultList.Add(results);
                                }
                            }
                        }
                    }
                }
            }

            if (!alignmentNotRequired)
            {
                // The recursive pass gets the list built here, remainders included, as its input.
                resultList = this.AlignGroupResultsAcrossAcquisitions(resultList);
            }

            return resultList;
        }

        /// <summary>
        /// The method is for aggregating all raw quantification results of different tubes based on acquisition steps and target ID
        /// into one results item, having a minimum of three parameters: <see cref="analysis.AnalysisGroupResults.CqMean"/>
        /// and <see cref="analysis.AnalysisGroupResults.CqStandardDeviation"/>, <see cref="analysis.AnalysisGroupResults.SelectedState"/>.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <param name="analysis">The analysis.</param>
        public virtual void AggregateQuantificationResults(Experiment experiment, BasicQuantificationAnalysisBase analysis)
        {
            if (experiment == null || analysis == null)
            {
                return;
            }

            // initial aggregation state.
            analysis.IsAnalysisGroupResultsAggregated = false;

            // Initial group
            if (analysis.AnalysisGroupResults == null)
            {
                analysis.AnalysisGroupResults = this.InitializeAggregatedQuantificationResults(experiment);
            }

            if (analysis.AnalysisGroupResults != null)
            {
                // there are tube results
                if (analysis.AnalysisTubeResults != null && analysis.AnalysisTubeResults.Count > 0)
                {
                    foreach (var item in analysis.AnalysisGroupResults)
                    {
                        // Only selected tubes count toward the mean and spread. Deselecting a tube
                        // changes the values on the next aggregation.
                        var selectedTubes = item.GroupedTubes.Where(x => x.IsSelected);
                        var target = item.Target;

                        var tubeResults = analysis.AnalysisTubeResults.Where(x => selectedTubes.Contains(x.Tube)).ToList();
                        var qResultsList = new List<double>();

                        // Only Cq values for this item's target that have a value are used, so the
                        // 0.0 fallback never applies.
                        foreach (var cqValues in tubeResults.Select(quantificationResult => quantificationResult.QuantificationResults.Where(x => x.Target == target && x.CqValue.HasValue).Select(x => x.CqValue ?? 0.0).ToList()))
                        {
                            qResultsList.AddRange(cqValues);
                        }

                        // update the raw qunatification results here.
                        item.CqMean = qResultsList.Mean();
                        // Mean and spread come from every Cq value of the selected tubes, pooled
                        // together. A tube with several results for this target adds each of them.
                        item.CqStandardDeviation = qResultsList.StandardDeviation();
                    }
                }
                else
                {
                    // Set default if group is empty
                    foreach (var item in analysis.AnalysisGroupResults)
                    {
                        // With no tube results, earlier values are cleared to null rather than
                        // kept.
                        item.CqMean = null;
                        item.CqStandardDeviation = null;
                    }
                }
            }

            // aggregation has been done
            analysis.IsAnalysisGroupResultsAggregated = true;
        }

        /// <summary>Unify the group results.</summary>
        /// <param name="rawGroupResults">The raw group results.</param>
        /// <param name="acquisitions">The acquisitions.</param>
        /// <returns>The observable collection.</returns>
        // ReSharper disable once OutParameterValueIsAlwaysDiscarded.0
        public ObservableCollection<ResultsUnion<GroupResults>> UnionGroupResults(ObservableCollection<GroupResults> rawGroupResults, out List<Acquisition> acquisitions)
        {
            var unionResults = new ObservableCollection<ResultsUnion<GroupResults>>();
            acquisitions = new List<Acquisition>();

            // All group name.
            var groupNames = rawGroupResults.Select(x => x.SampleGroup.Name).Distinct().ToList();

            // All acqusitions
            acquisitions.AddRange(rawGroupResults.Select(x => x.Acquisition).Distinct().ToList());

            // union start..iterate for r1,r2 group first level..make union based on first
            foreach (var thisGroupName in groupNames)
            {
                var groupResultsPerGroup = rawGroupResults.Where(x => x.SampleGroup.Name == thisGroupName);
                // Counts how many group results each acquisition has for this group name. Groups
                // are matched by name, not by reference.
                var maxGroupResultsForThePoint = groupResultsPerGroup.GroupBy(x => x.Acquisition).Select(x => x.Count());

                // Find the max count (and ignore the default value)
                int maxCount = maxGroupResultsForThePoint.Concat(new[] { 0 }).Max();
                var resultsUnions = new ResultsUnion<GroupResults>[maxCount];

                // create the number of resultsUnion list as maxCount. create it with the groups required
                for (int i = 0; i < maxCount; i++)
                {
                    var resultsUnion = new ResultsUnion<GroupResults> { GroupName = thisGroupName };
                    resultsUnions[i] = resultsUnion;
                    unionResults.Add(resultsUnion);
                }

                //// start aggregate grp results for each aquisition points.
                foreach (var thisAcquisition in acquisitions)
                {
                    var groupResults = rawGroupResults.Where(x => x.SampleGroup.Name == thisGroupName && x.Acquisition == thisAcquisition).ToArray();
                    // maxCount is the largest per-acquisition count, so this test holds for every
                    // acquisition.
                    if (groupResults.Count() <= maxCount)
                    {
                        // assign grpup for existing values.
                        for (int j = 0; j < groupResults.Length; j++)
                        {
                            // Results are placed in rows in their order in the raw list, so
                            // alignment relies on the order produced when the groups were split.
                            resultsUnions[j].AcquisitionGroupResults[thisAcquisition.AcquisitionPointID] = groupResults[j];
                        }

                        // need to add extra empty results to maintain parallelism across acquisition from next grouping
                        for (int k = groupResults.Length; k < maxCount; k++)
                        {
                            // Acquisitions with fewer results than maxCount get empty placeholders
                            // in the remaining rows, so every row has an entry for every
                            // acquisition. In the example above, rows 2 and 3 get placeholders at
                            // the second acquisition.
                            resultsUnions[k].AcquisitionGroupResults[thisAcquisition.AcquisitionPointID] =
                                new GroupResults(ConstantValues.EmptySymbol, ConstantValues.CqFormatPattern);
                        }
                    }
                }
            }

            return unionResults;
        }

        /// <summary>The update aggregated group results.</summary>
        /// <param name="resultsUnion">The results union.</param>
        /// <param name="analysis">The analysis.</param>
        public virtual void UpdateAggregatedGroupResults(ResultsUnion<GroupResults> resultsUnion, BasicQuantificationAnalysisBase analysis)
        {
            if (resultsUnion == null || analysis == null)
            {
                return;
            }

            foreach (var acqKv in resultsUnion.AcquisitionGroupResults)
            {
                // Placeholder and empty entries without a tube collection are skipped and keep
                // their values.
                if (acqKv.Value == null || acqKv.Value.GroupedTubes == null)
                {
                    continue;
                }

                var res = acqKv.Value;
                if (res == null)
                {
                    continue;
                }

                var selectedTubes = res.GroupedTubes.Where(x => x.IsSelected);
                var target = res.Target;

                // AnalysisTubeResults is read without a null check, so it must be set before rows
                // are updated.
                var tubeResults = analysis.AnalysisTubeResults.Where(x => selectedTubes.Contains(x.Tube)).ToList();
                var qResultsList = new List<double>();

                foreach (var cqValues in tubeResults.Select(quantificationResult => quantificationResult.QuantificationResults.Where(x => x.Target == target && x.CqValue.HasValue).Select(x => x.CqValue ?? 0.0).ToList()))
                {
                    qResultsList.AddRange(cqValues);
                }

                // update the raw qunatification results here.
                res.CqMean = qResultsList.Mean();
                res.CqStandardDeviation = qResultsList.StandardDeviation();

                // Setting the aggregate warning
                res.HasWarnings = tubeResults.Any(x => !string.IsNullOrEmpty(x.Status));
            }
        }

        /// <summary>To make sample results across all the acquisition and set at common location.</summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The observable collection.</returns>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "CD: Ignore.")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "CD: TODO: Refactor.")]
        public ObservableCollection<SampleResults> InitializeAggregatedSampleResults(Experiment experiment)
        {
            if (experiment == null || experiment.Samples == null || experiment.RunProfile == null || experiment.RunProfile.RunPhases == null
                || experiment.Runs == null || experiment.Runs.Count < 1 || experiment.Runs[0].Tubes == null)
            {
                return null;
            }

            var sampleResults = new ObservableCollection<SampleResults>();

            // Get all acquisitions.
            var acquisitions = experiment.RunProfile.RunPhases.OfType<Cycling>().Select(phase => phase)
                .SelectMany(cyclingPhase => cyclingPhase.CycleSteps, (cyclingPhase, cycleStep) => new { cyclingPhase, cycleStep }).SelectMany(a => a.cycleStep.Acquisitions, (a, acquisition) => acquisition).ToList();

            // Find all targets.
            var targetList = experiment.Targets.Where(x => acquisitions.Exists(a => a.AcquisitionPointID == x.AcquisitionPointId)).ToList();

            // Iterate all the available sample.
            foreach (var sample in experiment.Samples)
            {
                // Iterate for all the available targets.
                if (sample.SampleType != default(SampleType))
                {
                    foreach (var target in targetList)
                    {
                        // get the acquisition of the target.
                        var acquisition = acquisitions.FirstOrDefault(x => x.AcquisitionPointID == target.AcquisitionPointId);
                        if (acquisition == null)
                        {
                            continue;
                        }

                        // Filter for all tubes in this acquistion for this target and for this sample.
                        var sampleTubes = experiment.Runs[0].Tubes
                            .Where(
                                tube =>
                                tube.Sample == sample &&
                                tube.AcquisitionInformations.Any(acq => acq.Acquisition == acquisition && acq.Target == target))
                            .ToList();

                        // If there is no tube, continue.
                        if (sampleTubes.Count < 1)
                        {
                            continue;
                        }

                        var otherAcqisitions = acquisitions
                            .Where(acq => acq.AcquisitionPointID != acquisition.AcquisitionPointID);

                        // For each tube in the results, set the tube in the common dictionary...then map the keys
                        // Initial dictionary
                        const int startCount = 0;
                        // Key 0 starts with every tube of this sample for this target. Later steps
                        // split these lists so that all tubes in one list share the same target in
                        // every other acquisition.
                        var keyIndexExistingGroup = new Dictionary<int, List<Tube>> { { startCount, sampleTubes.ToList() } };

                        foreach (var otherAcq in otherAcqisitions)
                        {
                            // Group all the Cq tubes where the target is equal
                            foreach (var key in keyIndexExistingGroup.Keys.ToList())
                            {
                                var val = keyIndexExistingGroup[key];
                                // First throws if a tube has no acquisition information for this
                                // other acquisition, so every tube must carry an entry for every
                                // cycling acquisition.
                                var groupedTubes = val.GroupBy(tube => tube.AcquisitionInformations.First(acqInfo => acqInfo.Acquisition.AcquisitionPointID == otherAcq.AcquisitionPointID).Target);

                                // The first target group stays under its old key. Each further
                                // target group gets the next free key. For example, tubes
                                // {1,2,3,4} with target X on 1 and 2 and target Y on 3 and 4 give
                                // key 0 = {1,2} and a new key = {3,4}.
                                keyIndexExistingGroup[key] = groupedTubes.ElementAt(0).ToList();
                                // Keys are always 0..n-1 with no gaps, so the current count is the
                                // next unused key.
                                int existingCount = keyIndexExistingGroup.Keys.Count;
                                for (int i = 1; i < groupedTubes.Count(); i++)
                                {
                                    keyIndexExistingGroup.Add(existingCount++, groupedTubes.ElementAt(i).ToList());
                                }
                            }
                        }

                        foreach (var tubegroup in keyIndexExistingGroup)
                        {
                            sampleResults.Add(
                            new SampleResults()
                            {
                                Sample = sample,
                                Target = target,
                                Acquisition = acquisition,
                                GroupedTubes = new ObservableCollection<Tube>(tubegroup.Value),
                            });
                        }
                    }
                }
            }

            return sampleResults;
        }

        /// <summary>
        /// The method is for aggregating all raw quantification results of different tubes based on acquisition steps and target ID
        /// into one results item, having a minimum of three parameters: <see cref="analysis.AnalysisSampleResults.CqMean"/>
        /// and <see cref="analysis.AnalysisSampleResults.CqStandardDeviation"/>, <see cref="analysis.AnalysisSampleResults.SelectedState"/>.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <param name="analysis">The analysis.</param>
        public virtual void AggregateSampleResults(Experiment experiment, BasicQuantificationAnalysisBase analysis)
        {
            if (experiment == null || analysis == null)
            {
                return;
            }

            // initial aggregation state.
            analysis.IsAnalysisSampleResultsAggregated = false;

            // Initial group
            if (analysis.AnalysisSampleResults == null)
            {
                // Sample results are built only once. Later calls reuse the same items and only
                // recompute their values.
                analysis.AnalysisSampleResults = this.InitializeAggregatedSampleResults(experiment);
            }

            if (analysis.AnalysisSampleResults != null)
            {
                // there are tube results
                if (analysis.AnalysisTubeResults != null && analysis.AnalysisTubeResults.Count > 0)
                {
                    foreach (var item in analysis.AnalysisSampleResults)
                    {
                        var selectedTubes = item.GroupedTubes.Where(x => x.IsSelected);
                        var target = item.Target;

                        var tubeResults = analysis.AnalysisTubeResults.Where(x => selectedTubes.Contains(x.Tube)).ToList();
                        var qResultsList = new List<double>();

                        foreach (var cqValues in tubeResults.Select(quantificationResult => quantificationResult.QuantificationResults.Where(x => x.Target == target && x.CqValue.HasValue).Select(x => x.CqValue ?? 0.0).ToList()))
                        {
                            qResultsList.AddRange(cqValues);
                        }

                        // update the raw qunatification results here.
                        item.CqMean = qResultsList.Mean();
                        item.CqStandardDeviation = qResultsList.StandardDeviation();
                        // Sample rows take the warning flag from the same selected tube results
                        // that feed the mean.
                        item.HasWarnings = tubeResults.Any(x => !string.IsNullOrEmpty(x.Status));
                    }
                }
                else
                {
                    // Set default if group is empty
                    foreach (var item in analysis.AnalysisSampleResults)
                    {
                        item.CqMean = null;
                        item.CqStandardDeviation = null;
                    }
                }
            }

            // aggregation has been done
            analysis.IsAnalysisSampleResultsAggregated = true;
        }

        /// <summary>Union for all the available sample results.</summary>
        /// <param name="rawSampleResults">The raw results.</param>
        /// <param name="acquisitions">The dictionary <see cref="Acquisition" />.</param>
        /// <returns>The observable collection.</returns>
        public ObservableCollection<SampleResultsUnion<SampleResults>> UnionSampleResults(ObservableCollection<SampleResults> rawSampleResults, out List<Acquisition> acquisitions)
        {
            var unionResults = new ObservableCollection<SampleResultsUnion<SampleResults>>();
            acquisitions = new List<Acquisition>();

            // All sample
            var samples = rawSampleResults.Select(x => x.Sample).Distinct().ToList();

            // All acqusitions
            acquisitions.AddRange(rawSampleResults.Select(x => x.Acquisition).Distinct().ToList());

            // union start..iterate for r1,r2 sample first level..make union based on first
            foreach (var thisSample in samples)
            {
                var sampleResultsPerSample = rawSampleResults.Where(x => x.Sample == thisSample);
                var maxSampleResultsForThePoint = sampleResultsPerSample.GroupBy(x => x.Acquisition).Select(x => x.Count());

                // Find the max count (and ignore the default value)
                int maxCount = maxSampleResultsForThePoint.Concat(new[] { 0 }).Max();
                var sampleResultsUnionsArray = new SampleResultsUnion<SampleResults>[maxCount];

                // create the number of resultsUnion list as maxCount. create it with the samples required
                for (int i = 0; i < maxCount; i++)
                {
                    var sampleResultsUnion = new SampleResultsUnion<SampleResults> { Sample = thisSample };
                    sampleResultsUnionsArray[i] = sampleResultsUnion;
                    unionResults.Add(sampleResultsUnion);
                }

                //// start aggregate sample results for each aquisition points.
                foreach (var thisAcquisition in acquisitions)
                {
                    var sampleResults = rawSampleResults
                        .Where(x => x.Sample == thisSample && x.Acquisition == thisAcquisition)
                        .ToArray();

                    if (sampleResults.Count() <= maxCount)
                    {
                        // assign sample for existing values.
                        var sampleCollection = sampleResults.ToList();

                        for (var j = 0; j < sampleResults.Length; j++)
                        {
                            if (sampleResultsUnionsArray[j].AcquisitionGroupResults.Any())
                            {
                                // A row that already has an entry is matched to the result that
                                // holds that entry's first tube. This keeps each row bound to the
                                // same tubes in every acquisition. First throws if no remaining
                                // result holds that tube.
                                var sr = sampleCollection.First(x => x.GroupedTubes.Contains(sampleResultsUnionsArray[j].AcquisitionGroupResults.First().Value.GroupedTubes.First()));

                                sampleResultsUnionsArray[j].AcquisitionGroupResults[thisAcquisition.AcquisitionPointID] = sr;
                                // A matched result is removed so it cannot be placed in a second
                                // row.
                                sampleCollection.Remove(sr);
                            }
                            else
                            {
                                // A row with no entry yet takes the next unused result in order.
                                sampleResultsUnionsArray[j].AcquisitionGroupResults[thisAcquisition.AcquisitionPointID] = sampleCollection.ElementAt(0);
                                sampleCollection.RemoveAt(0);
                            }
                        }

                        // need to add extra empty results to maintain parallelism across acquisition from next sample
                        for (int k = sampleResults.Length; k < maxCount; k++)
                        {
                            // Placeholders pad the rows that have no result at this acquisition,
                            // so all acquisitions show the same number of rows for this sample.
                            sampleResultsUnionsArray[k].AcquisitionGroupResults[thisAcquisition.AcquisitionPointID] =
                                new SampleResults(ConstantValues.EmptySymbol, ConstantValues.CqFormatPattern);
                        }
                    }
                }
            }

            return unionResults;
        }

        /// <summary>The update aggregated sample results.</summary>
        /// <param name="resultsUnion">The results union.</param>
        /// <param name="analysis">The analysis.</param>
        public virtual void UpdateAggregatedSampleResults(SampleResultsUnion<SampleResults> resultsUnion, BasicQuantificationAnalysisBase analysis)
        {
            if (resultsUnion == null || analysis == null)
            {
                return;
            }

            foreach (var acqKv in resultsUnion.AcquisitionGroupResults)
            {
                if (acqKv.Value == null || acqKv.Value.GroupedTubes == null)
                {
                    continue;
                }

                var res = acqKv.Value;
                if (res == null)
                {
                    continue;
                }

                var selectedTubes = res.GroupedTubes.Where(x => x.IsSelected);
                var target = res.Target;

                var tubeResults = analysis.AnalysisTubeResults.Where(x => selectedTubes.Contains(x.Tube)).ToList();
                var qResultsList = new List<double>();

                foreach (var cqValues in tubeResults.Select(quantificationResult => quantificationResult.QuantificationResults.Where(x => x.Target == target && x.CqValue.HasValue).Select(x => x.CqValue ?? 0.0).ToList()))
                {
                    qResultsList.AddRange(cqValues);
                }

                // update the raw qunatification results here.
                res.CqMean = qResultsList.Mean();
                res.CqStandardDeviation = qResultsList.StandardDeviation();
                // A row is flagged when any selected tube result behind it carries a status text.
                res.HasWarnings = tubeResults.Any(x => !string.IsNullOrEmpty(x.Status));
            }
        }
    }
}
