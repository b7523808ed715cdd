using System.Collections.ObjectModel;
using Dalsario.Common.DataTypes;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.ObjectModel;

namespace Dalsario.HRMPlugin.Services
{
    /// <summary>
    /// GenotypeDifferenceService
    /// </summary>
    public interface IGenotypeDifferenceService
    {
        /// <summary>
        /// Analyzes the genotype difference.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <param name="normalizedTargetTubes">The normalized target tubes.</param>
        /// <returns>ObservableCollection{TargetTubesFluorescenceGenotype}</returns>
        ObservableCollection<TargetTubesFluorescenceGenotype> AnalyzeGenotypeDifference(HRMPluginAnalysis analysis, ObservableCollection<TargetTubesFluorescence> normalizedTargetTubes);
    }
}
