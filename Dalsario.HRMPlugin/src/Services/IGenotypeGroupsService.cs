using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
    /// <summary>
    /// Interface for service working with genotype groups.
    /// </summary>
    public interface IGenotypeGroupsService
    {
        /// <summary>
        /// Gets the genotypes group for target.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <param name="target">The target.</param>
        /// <returns>The GenotypeGroup object.</returns>
        GenotypeGroup GetGenotypesGroupForTarget(HRMPluginAnalysis analysis, Target target);
    }
}
