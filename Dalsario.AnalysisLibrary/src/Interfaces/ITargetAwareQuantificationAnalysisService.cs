using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Dalsario.ObjectModel.Experiment;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.PluginInterface.Interfaces;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the target aware quantification analysis service interface.
    /// </summary>
    public interface ITargetAwareQuantificationAnalysisService : IQuantificationAnalysisService
    {
        /// <summary>
        /// asynchronously analyze cycling data while adding the data to be calculated during the run
        /// </summary>
        /// <param name="experiment">Experiment record.</param>
        /// <param name="quantificationAnalysisBase">BasicQuantificationAnalysis since it has specific future analysis.</param>
        /// <param name="target">Target for analysis.</param>
        /// <param name="token">Cancellation token.</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RC: DALSARIO-3245")]
        Task<ObservableCollection<INormalizedTube>> AnalyzeAsync(Experiment experiment, BasicQuantificationAnalysisBase quantificationAnalysisBase, Target target, CancellationToken token);
    }
}
