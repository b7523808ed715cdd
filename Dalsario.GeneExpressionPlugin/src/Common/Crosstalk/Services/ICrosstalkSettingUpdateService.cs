using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// Keeps crosstalk settings in step with the experiment's tubes.
    /// </summary>
    public interface ICrosstalkSettingUpdateService
    {
        /// <summary>
        /// Brings <paramref name="crosstalkSettings"/> in step with changed tubes.
        /// </summary>
        void UpdateCrosstalkSettingForTubesDataChange(IList<Tube> tubes, CrosstalkSettings crosstalkSettings);
    }
}
