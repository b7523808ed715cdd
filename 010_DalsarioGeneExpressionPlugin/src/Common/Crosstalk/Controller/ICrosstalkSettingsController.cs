using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Controller
{
    /// <summary>
    /// Edits the crosstalk settings of an analysis.
    /// </summary>
    public interface ICrosstalkSettingsController
    {
        /// <summary>
        /// Selects or deselects <paramref name="tube"/> in <paramref name="activeCrosstalkTubesPair"/>.
        /// </summary>
        void SetTubeSelection(CrosstalkTubesPair activeCrosstalkTubesPair, Tube tube, bool state);
    }
}
