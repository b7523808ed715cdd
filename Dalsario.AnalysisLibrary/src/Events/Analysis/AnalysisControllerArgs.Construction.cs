using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    /// <summary>
    /// Construction of the arguments without a triggering property.
    /// </summary>
    public partial class AnalysisControllerArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisControllerArgs"/> class for a
        /// change that no property triggered and that concerns every target.
        /// </summary>
        /// <param name="analysisControllerId">The id of the analysis controller that raised the event.</param>
        public AnalysisControllerArgs(int analysisControllerId)
            : this(analysisControllerId, null, null)
        {
        }
    }
}
