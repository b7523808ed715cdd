using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Dalsario.Common.DataTypes;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
    /// <summary>
    /// HRMAnalysisService interface
    /// </summary>
    public interface IHRMAnalysisService
    {
        /// <summary>
        /// Analyzes the specified analysis asynchronously.
        /// </summary>
        /// <param name="targetsTubesFluorescences">The target tubes fluorescences.</param>
        /// <param name="hrmAnalysis">The hRM analysis.</param>
        /// <param name="target">The target.</param>
        /// <returns>
        /// Task of the analysis.
        /// </returns>
        Task<ObservableCollection<TargetTubesFluorescence>> AnalyzeAsync(ObservableCollection<TargetTubesFluorescence> targetsTubesFluorescences, HRMPluginAnalysis hrmAnalysis, Target target);
    }
}
