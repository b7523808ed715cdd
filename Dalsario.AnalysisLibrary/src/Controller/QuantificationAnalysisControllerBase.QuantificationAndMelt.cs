#define CODE_ANALYSIS

using System.Threading.Tasks;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.AnalysisLibrary.Controller
{
    /// <summary>
    /// QuantificationAnalysis controller class.
    /// </summary>
    public abstract partial class QuantificationAnalysisControllerBase : ServiceBase, IQuantificationAnalysisControllerBase, IAnalysisController
    {
        /// <summary>
        /// Performs quantification analysis, followed by melt analysis when melt phases are present.
        /// </summary>
        public async Task PerformQuantificationAndMeltAnalysisAsync()
        {
            // The melt check runs only after quantification has completed, so melt analysis never
            // starts on an unfinished quantification.
            await PerformQuantificationAnalysisAsync();

            if (AreMeltPhasesPresent())
            {
                // Null is passed as the argument; its meaning is set by the overload, which is not
                // in this file.
                await PerformMeltAnalysisAsync(null);
            }
        }

        /// <summary>
        /// Performs quantification analysis for all targets.
        /// </summary>
        /// <param name="triggeredPropertyName">The name of the property that triggered the analysis.</param>
        public virtual async Task PerformQuantificationAnalysisAsync(string triggeredPropertyName)
        {
            // Null selects no single target, so every target is quantified, and the triggering
            // property name is passed through.
            await this.PerformQuantificationAnalysisAsync(null, triggeredPropertyName);
        }
    }
}
