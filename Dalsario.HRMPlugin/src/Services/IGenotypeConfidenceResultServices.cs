using System.Collections.ObjectModel;
using Dalsario.Common.DataTypes;
using Dalsario.HRMPlugin.ObjectModel;

namespace Dalsario.HRMPlugin.Services
{
    /// <summary>
    /// Interface for HRM genotype confidence result services.
    /// </summary>
    public interface IGenotypeConfidenceResultServices
    {
        /// <summary>
        /// Sets the analysis tubes result data.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <param name="normalizedTargetTubes">The normalized target tubes.</param>
        void SetAnalysisTubesResultData(HRMPluginAnalysis analysis, ObservableCollection<TargetTubesFluorescence> normalizedTargetTubes);
    }
}
