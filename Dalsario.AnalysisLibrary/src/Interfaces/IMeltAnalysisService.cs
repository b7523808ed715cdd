using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using Dalsario.ObjectModel.Experiment;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.PluginInterface.Interfaces;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the melt analysis service.
    /// </summary>
    public interface IMeltAnalysisService
    {
        /// <summary>
        /// Asynchronously analyze melt data 
        /// </summary>
        /// <param name="experiment">Experiment record.</param>
        /// <param name="quantificationAnalysisBase">BasicQuantificationAnalysis since it has specific future analysis.</param>
        /// <param name="mappedMelTargets">assigned melt target or An empty string to un-assign</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        Task<ObservableCollection<INormalizedTube>> AnalyzeAsync(Experiment experiment, BasicQuantificationAnalysisBase quantificationAnalysisBase, Dictionary<Target, string> mappedMelTargets);
    }
}
