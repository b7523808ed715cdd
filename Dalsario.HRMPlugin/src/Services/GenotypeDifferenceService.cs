/*
 * Builds difference curves for each normalized target: it finds the target's genotype group,
 * averages the curves of each genotype's reference tubes point by point, then subtracts each
 * average from every tube's curve. The steps share state through fields, so their order matters.
 * The group lookup sets the current group and its duplicate names, averaging then fills the
 * per-genotype averages, and only after that can differences be computed. A target without a group
 * still gets a result entry, left without tubes. Averages stay in the dictionary across targets
 * and calls.
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Dalsario.Common.DataTypes;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
	public class GenotypeDifferenceService : IGenotypeDifferenceService
	{
		/// <summary>
		/// Group for the target being processed; set by the lookup and read by the averaging and
		/// difference steps.
		/// </summary>
		private GenotypeGroup curTargetGenotypeGroups;
		private ObservableCollection<TargetTubesFluorescence> normalizedTargetTubes;
		/// <summary>
		/// Names shared by two or more genotypes in the current group; genotypes with these names
		/// get no difference curve.
		/// </summary>
		private IList<string> featureNames;
		private Dictionary<Genotype, List<double>> referenceTubesAvgFluorescence;

		public GenotypeDifferenceService()
		{
			this.referenceTubesAvgFluorescence = new Dictionary<Genotype, List<double>>();
		}

		public ObservableCollection<TargetTubesFluorescenceGenotype> AnalyzeGenotypeDifference(HRMPluginAnalysis analysis, ObservableCollection<TargetTubesFluorescence> normalizedTargetTubes)
		{
			this.normalizedTargetTubes = normalizedTargetTubes;
			var genotypeGroups = analysis.GenotypeGroups;
			var tubeFluorescences = new ObservableCollection<TargetTubesFluorescenceGenotype>();

			foreach (var targetTube in normalizedTargetTubes)
			{
				var differenceTargetTubes = new TargetTubesFluorescenceGenotype(targetTube.Target);
				tubeFluorescences.Add(differenceTargetTubes);
				if (GetGenotypeGroupWithNotUniqueNames(genotypeGroups, targetTube.Target))
				{
					PerformReferenceTubesAvgCalculation();
					foreach (var tubeFluorescence in targetTube.TubeFluorescences)
					{
						PerformDifferenceCalculation(differenceTargetTubes, tubeFluorescence);
					}
				}
			}

			return tubeFluorescences;
		}

		private List<Point> CalculateDifferenceFluorescence(Genotype genotype, ObservableCollection<Point> curveData)
		{
			var genotypeFluorescence = new List<Point>();
			for (var i = 0; i < curveData.Count; i++)
			{
				// Points are paired by index, so the average list must be at least as long as the
				// curve; for example, Y 0.8 with an average of 0.5 gives 0.3.
				var referenceTubeFluorescence = this.referenceTubesAvgFluorescence[genotype][i];
				genotypeFluorescence.Add(new Point(curveData[i].X, curveData[i].Y - referenceTubeFluorescence));
			}
			return genotypeFluorescence;
		}

		private List<double> CalculateReferenceTubesAvgFluorescence(IReadOnlyCollection<Tube> referenceTubes, IList<MeltTubeFluorescence> normTargetTubes)
		{
			var avgFluorescences = new double[normTargetTubes.First().CurveData.Count];
			foreach (var referenceTube in referenceTubes)
			{
				var curReferenceNormTube = normTargetTubes.Where(ntt => ntt.Tube.Equals(referenceTube));
				// Each match is summed by index, so a tube present twice adds its
				// curve twice.
				var curReferenceNormTubeFluorescences = curReferenceNormTube.Select(ntt => ntt.CurveData.Select(point => point.Y).ToList()).ToList();
				foreach (var curveFluorescences in curReferenceNormTubeFluorescences)
				{
					for (var i = 0; i < curveFluorescences.Count; i++)
					{
						avgFluorescences[i] += curveFluorescences[i];
					}
				}
			}
			for (var i = 0; i < avgFluorescences.Length; i++)
			{
				// Divides by the number of reference tubes, not by the number of matches: values
				// 0.4 and 0.6 at one index give 0.5. An empty tube set leaves 0/0 here, which is
				// NaN.
				avgFluorescences[i] /= referenceTubes.Count;
			}
			return avgFluorescences.ToList();
		}

		private bool GetGenotypeGroupWithNotUniqueNames(ObservableCollection<GenotypeGroup> genotypeGroups, Target target)
		{
			// Only the first group whose target matches is used; if none matches, the caller skips
			// this target.
			this.curTargetGenotypeGroups = genotypeGroups.FirstOrDefault(gg => gg.Target.Equals(target));
			if (this.curTargetGenotypeGroups == null)
			{
				return false;
			}
			var genotypes = this.curTargetGenotypeGroups.Genotypes;
			// Names A, A, B give ["A"], so only B is compared later.
			this.featureNames = genotypes.GroupBy(g => g.Name).
				Where(g => g.Count() > 1).
				Select(grp => grp.Key).Distinct().ToList();
			return true;
		}

		private IList<MeltTubeFluorescence> GetNormalizedTargetTubes(Target target)
		{
			return this.normalizedTargetTubes.Where(ntt => ntt.Target.Equals(target)).
				SelectMany(ntt => ntt.TubeFluorescences).ToList();
		}

		private void PerformDifferenceCalculation(TargetTubesFluorescenceGenotype differenceTargetTubes, MeltTubeFluorescence tubeFluorescence)
		{
			var genotypeTubeFluorescence = new GenotypeTubeFluorescence(tubeFluorescence.Tube, tubeFluorescence.StartX, tubeFluorescence.EndX, tubeFluorescence.Interval);
			differenceTargetTubes.TubeFluorescences.Add(genotypeTubeFluorescence);
			// Invalid genotypes and genotypes with shared names are left out; the tube entry is
			// still added, possibly with no curves.
			foreach (var genotype in this.curTargetGenotypeGroups.Genotypes.Where(g => g.IsValid() && !this.featureNames.Contains(g.Name)))
			{
				genotypeTubeFluorescence.GenotypeCurveData.Add(new GenotypeFluorescence(genotype, CalculateDifferenceFluorescence(genotype, tubeFluorescence.CurveData)));
			}
		}

		private void PerformReferenceTubesAvgCalculation()
		{
			var normalizedTube = GetNormalizedTargetTubes(this.curTargetGenotypeGroups.Target);
			// An empty list would make First() throw in the averaging step, so nothing is
			// computed.
			if (normalizedTube == null || normalizedTube.Count == 0)
			{
				return;
			}

			// Every genotype in the group is averaged, including ones filtered out later; entries
			// from earlier targets remain.
			this.curTargetGenotypeGroups.Genotypes.ForEach(genotype =>
				this.referenceTubesAvgFluorescence[genotype] = CalculateReferenceTubesAvgFluorescence(genotype.Tubes, normalizedTube));
		}
	}
}
