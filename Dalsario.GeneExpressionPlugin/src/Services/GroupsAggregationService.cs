/*
 * Builds per-biological-group statistics for a gene expression analysis.
 * AggregateGroupsResultsAsync first checks that the analysis's group results still match the
 * groups and replicates found on its samples, and rebuilds them with their per-target detail rows
 * if not. It then fills each detail row with Cq and relative-quantity mean and standard deviation,
 * plus a tri-state selection flag taken from its replicates, and finally derives the analysis-wide
 * AllGroupsSelected value. The heavy work runs on a thread-pool task, and two volatile flags fold
 * calls made during a run into one rerun.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.ObjectBuilder2;
using Dalsario.AnalysisLibrary;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

namespace Dalsario.GeneExpressionPlugin.Services
{
	public class GroupsAggregationService : ServiceBase, IGroupsAggregationService
	{
		/// <summary>
		/// Creates the detail rows for each group: replicates are split by target, and within a
		/// target one row is added per distinct mapping of acquisition to target found on the first
		/// grouped tube. For example, three replicates of target A, two sharing a mapping and one
		/// differing, give two rows, each keyed by its signature tube's position.
		/// </summary>
		private void AddAnalysisGroupDetails(GeneExpressionAnalysis analysis)
		{
			foreach (var group in analysis.AggregatedGroupsResults.ToList())
			{
				var aggregatedSamplesResults = group.AggregatedSamplesResults.ToList();
				var processedSamples = new List<Replicate>();
				foreach (var replicate in aggregatedSamplesResults)
				{
					// A replicate already handled with an earlier replicate of the same target is
					// skipped, so each target is processed once per group.
					if (processedSamples.Contains(replicate))
						continue;

					var tmpSamplesWithSameTarget = aggregatedSamplesResults.Where(x =>
						((TubesAggregationResults)x.SampleResults).Target == ((TubesAggregationResults)replicate.SampleResults).Target);
					processedSamples.AddRange(tmpSamplesWithSameTarget);

					var tmpUniqueSamples = new List<Replicate>();
					foreach (var sample in tmpSamplesWithSameTarget)
					{
						if (tmpUniqueSamples.Contains(sample))
							continue;
						var signatureTube = ((TubesAggregationResults)sample.SampleResults).GroupedTubes.First();
						// A replicate matches when every acquisition on its first tube has the
						// same target as that acquisition on the signature tube; Single throws if
						// the signature tube lacks that acquisition or has it twice, and Aggregate
						// throws on a tube with no acquisitions.
						var similarSamples = tmpSamplesWithSameTarget.Where(tmp =>
							((TubesAggregationResults)tmp.SampleResults).GroupedTubes.First().AcquisitionInformations.Select(
								y => signatureTube.AcquisitionInformations.Single(z => z.Acquisition == y.Acquisition).Target == y.Target)
								.Aggregate((x1, x2) => x1 && x2));

						tmpUniqueSamples.AddRange(similarSamples);

						if (!similarSamples.Any())
							continue;

						group.AggregatedGroupDetails.Add(new AggregatedGeneExpressionGroupDetails(null, ((TubesAggregationResults)sample.SampleResults).Target, ((TubesAggregationResults)sample.SampleResults).Acquisition, null, null, null, null){TubesSignature = signatureTube.Position});
					}
				}
			}
		}

		/// <summary>
		/// Returns false when the results are null, when the set of result groups differs in either
		/// direction from the groups on the replicates' samples, or when any group's replicate list
		/// differs from the replicates that belong to it.
		/// </summary>
		public bool IsInitializationCorrect(GeneExpressionAnalysis analysis)
		{
			var replicates = analysis.Replicates.ToList();

			var allGroups = new HashSet<SampleGroup>();
			replicates.ForEach(r => r.SampleResults.Sample.BiologicalGroups.ForEach(g => allGroups.Add(g)));

			if (analysis.AggregatedGroupsResults == null)
				return false;

			// checking if any group result group is not in sample groups
			if (analysis.AggregatedGroupsResults.Any(aggregatedGroupResults => !allGroups.Contains(aggregatedGroupResults.Group)))
				return false;

			// checking if any sample group is missing in result groups
			if (allGroups.Any(g => !analysis.AggregatedGroupsResults.Select(r => r.Group).Contains(g)))
				return false;

			foreach (var aggregatedGroupResults in analysis.AggregatedGroupsResults)
			{
				var samplesResultsOfSampleGroup = new ObservableCollection<Replicate>();
				samplesResultsOfSampleGroup.AddRange(replicates.Where(r => r.SampleResults.Sample.BiologicalGroups.Contains(aggregatedGroupResults.Group)));

				// checking if there is a sample in result that does not match group from sample sets
				if (aggregatedGroupResults.AggregatedSamplesResults.Any(s => !samplesResultsOfSampleGroup.Contains(s)))
					return false;

				// checking if any sample in group is missing in result group
				if (samplesResultsOfSampleGroup.Any(s => !aggregatedGroupResults.AggregatedSamplesResults.Contains(s)))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Replaces the whole results collection, so earlier detail rows and their values are
		/// discarded; a replicate in several groups appears in each of them.
		/// </summary>
		private void InitializeAggregatedGroupsResults(GeneExpressionAnalysis analysis)
		{
			var aggregatedGroupsResults = new ObservableCollection<AggregatedGroupResults>();

			var allGroups = new HashSet<SampleGroup>();
			var replicates = analysis.Replicates.ToList();
			replicates.ForEach(r => r.SampleResults.Sample.BiologicalGroups.ForEach(g => allGroups.Add(g)));

			foreach (var @group in allGroups)
			{
				var groupSelector = @group;
				var samplesResultsOfSampleGroup = new ObservableCollection<Replicate>();
				samplesResultsOfSampleGroup.AddRange(replicates.Where(r => r.SampleResults.Sample.BiologicalGroups.Contains(groupSelector)));

				aggregatedGroupsResults.Add(new AggregatedGroupResults(@group, samplesResultsOfSampleGroup));
			}

			analysis.AggregatedGroupsResults = aggregatedGroupsResults;
			AddAnalysisGroupDetails(analysis);
		}

		/// <summary>
		/// Yields true or false only when every replicate has that same state; a null state or any
		/// disagreement gives null, e.g. true, true, false gives null. Aggregate throws if the
		/// sequence is empty.
		/// </summary>
		private bool? AreReplicatesToGroupDetailsSelected(IEnumerable<Replicate> aggregatedSampleResults)
		{
			return aggregatedSampleResults.Select(r => ((TubesAggregationResults)r.SampleResults).SelectedState).Aggregate(
				(a, b) =>
				{
					if (!a.HasValue || !b.HasValue)
						return null;

					return a != b ? null : a;
				});
		}

		/// <summary>
		/// Same tri-state rule over every detail row of every group, with null when no rows exist.
		/// </summary>
		private bool? AreAllGroupsSelected(GeneExpressionAnalysis analysis)
		{
			var allResults = analysis.AggregatedGroupsResults
				.SelectMany(agr => agr.AggregatedGroupDetails)
				.Select(gd => gd.IsSelected).ToList();
			return !allResults.Any() ? null : allResults.Aggregate((bool? a, bool? b) =>
			{
				if (!a.HasValue || !b.HasValue)
					return null;

				return a.Value != b.Value ? null : a;
			});
		}

		private double? CalculateCqMean(IEnumerable<Replicate> aggregatedSampleResults)
		{
			return
				aggregatedSampleResults.Select(sr => ((TubesAggregationResults)sr.SampleResults).CqMean)
				.Where(cq => cq.HasValue).Cast<double>().Mean();
		}

		/// <summary>
		/// The deviation is taken over the per-replicate Cq means, not over individual tubes;
		/// replicates without a Cq value are left out.
		/// </summary>
		private double? CalculateCqSd(IEnumerable<Replicate> aggregatedSampleResults)
		{
			return
				aggregatedSampleResults.Select(sr => ((TubesAggregationResults)sr.SampleResults).CqMean)
				.Where(cq => cq.HasValue).Cast<double>().StandardDeviation();
		}

		private double? CalculateRqMean(IEnumerable<Replicate> aggregatedSampleResults)
		{
			return
				aggregatedSampleResults.Select(sr => sr.RelativeQuantity)
				.Where(rq => rq.HasValue).Cast<double>().Mean();
		}

		private double? CalculateRqSd(IEnumerable<Replicate> aggregatedSampleResults)
		{
			return
				aggregatedSampleResults.Select(sr => sr.RelativeQuantity)
				.Where(rq => rq.HasValue).Cast<double>().StandardDeviation();
		}

		/// <summary>
		/// Set while a run is active; the second flag records that a call arrived during that run.
		/// </summary>
		private volatile bool _isInProgress;
		private volatile bool _analysisInProgressUpdateRequired;
		public GroupsAggregationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade loggerFacade)
			: base(eventAggregator, loggerFacade)
		{
		}

		public async Task AggregateGroupsResultsAsync(GeneExpressionAnalysis analysis)
		{
			if (analysis == null)
				return;

			// A call during a run only records the request and completes at once without waiting
			// for the rerun.
			if (_isInProgress)
			{
				_analysisInProgressUpdateRequired = true;
				return;
			}
			_isInProgress = true;

			try
			{
			await Task.Run(() =>
			{
				// The results are rebuilt when missing, empty or no longer matching the
				// replicates, before any statistics are written.
				if (analysis.AggregatedGroupsResults == null || analysis.AggregatedGroupsResults.Count == 0 || !IsInitializationCorrect(analysis))
				{
					InitializeAggregatedGroupsResults(analysis);
				}

				if (analysis.AggregatedGroupsResults != null)
				{
					foreach (var aggregatedGroupResults in analysis.AggregatedGroupsResults)
					{
						var groupedByTarget = aggregatedGroupResults.AggregatedSamplesResults.GroupBy(r => ((TubesAggregationResults)r.SampleResults).Target);
						foreach (var g in groupedByTarget)
						{
							var groupedByAcquisition = g.GroupBy(r => ((TubesAggregationResults)r.SampleResults).Acquisition);
							groupedByAcquisition.ForEach(g1 =>
							{
								// Rows are found by both target and acquisition; a row with no
								// matching replicates keeps its earlier statistics.
								var details =
									aggregatedGroupResults.AggregatedGroupDetails.FirstOrDefault(
										d => d.AssociatedTarget == g.Key && d.AssociatedAcquisition == g1.Key);
								if (details != null)
								{
									var cqMean = CalculateCqMean(g1);
									var cqSd = CalculateCqSd(g1);
									var rqMean = CalculateRqMean(g1);
									var rqSd = CalculateRqSd(g1);

									details.CqMean = cqMean;
									details.CqSd = cqSd;
									details.RqMean = rqMean;
									details.RqSd = rqSd;
								}
							});
							// Each row's selection comes from all replicates of its target in the
							// group, whatever their acquisition or signature.
							aggregatedGroupResults.AggregatedGroupDetails.ForEach(x =>
							{
								x.IsSelected =
									AreReplicatesToGroupDetailsSelected(aggregatedGroupResults.AggregatedSamplesResults.Where(
										y => ((TubesAggregationResults)y.SampleResults).Target == x.AssociatedTarget));
							});
						}
					}
				}
			});
			}
			catch
			{
				// Clears the flag so a failed run does not block later calls; a pending rerun
				// request stays set.
				_isInProgress = false;
				throw;
			}

			var areAllGroupsSelectedTmp = AreAllGroupsSelected(analysis);
			if (areAllGroupsSelectedTmp != analysis.AllGroupsSelected)
				analysis.AllGroupsSelected = areAllGroupsSelectedTmp;

			// One rerun covers any number of calls made during this run and reuses this call's
			// analysis; both flags are cleared first so the recursive call is not treated as
			// concurrent.
			if (_analysisInProgressUpdateRequired)
			{
				_analysisInProgressUpdateRequired = false;
				_isInProgress = false;
				await AggregateGroupsResultsAsync(analysis);
			}
			else
				_isInProgress = false;
		}
	}
}
