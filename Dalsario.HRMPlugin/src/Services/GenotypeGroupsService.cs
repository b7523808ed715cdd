/*
 * Returns the genotype group for a target, or a new group built from that target when the analysis
 * has no groups or none of them matches.
 */
using System.Linq;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
	public class GenotypeGroupsService : IGenotypeGroupsService
	{
		public GenotypeGroup GetGenotypesGroupForTarget(HRMPluginAnalysis analysis, Target target)
		{
			if (analysis.GenotypeGroups == null)
			{
				return new GenotypeGroup(target);
			}

			var firstOrDefault = analysis.GenotypeGroups.FirstOrDefault(g => g.Target.Equals(target));
			return firstOrDefault ?? new GenotypeGroup(target);
		}
	}
}
