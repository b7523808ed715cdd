using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Dalsario.ObjectModel.Experiment;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.PluginInterface.Interfaces;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the quantification analysis service.
    /// </summary>
    public interface IQuantificationAnalysisService
    {
        /// <summary>
        /// asynchronously analyze cycling data 
        /// </summary>
        /// <param name="experiment">Experiment record.</param>
        /// <param name="quantificationAnalysisBase">BasicQuantificationAnalysis since it has specific future analysis.</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RC: DALSARIO-3245")]
        Task<ObservableCollection<INormalizedTube>> AnalyzeAsync(Experiment experiment, BasicQuantificationAnalysisBase quantificationAnalysisBase);
    }
}
