using System.Collections.Generic;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
    /// <summary>
    /// Interface for NormalizationRegionValidationService
    /// </summary>
    public interface INormalizationRegionValidationService
    {
        /// <summary>
        /// Gets the minimum gap between two regions for a given target.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns>
        /// Minimmum number of cycles between regions so they are considered to be valid
        /// </returns>
        double GetMinimumGapBetweenRegions(Target target);

        /// <summary>
        /// Initializes the validation service.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        void InitializeValidationService(Experiment experiment);

        /// <summary>
        /// Validates the specified normalization region.
        /// </summary>
        /// <param name="normalizationRegionGroups">The NormalizationRegions.</param>
        void Validate(IEnumerable<NormalizationRegionGroup> normalizationRegionGroups);
    }
}
