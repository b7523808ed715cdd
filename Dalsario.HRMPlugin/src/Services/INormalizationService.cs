using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
    /// <summary>
    /// Interface of service that calculates the initial region data based on given values.
    /// </summary>
    public interface INormalizationService
    {
        /// <summary>
        /// Gets the default region data.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The new RegionData.</returns>
        /// <remarks>The normalization regions are always calculated globally, i.e. for all tubes of the experiment.</remarks>
        RegionData GetDefaultRegionData(Target target, Experiment experiment);
    }
}
