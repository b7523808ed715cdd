using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// Helpers of the crosstalk compensation.
    /// </summary>
    public interface ICrosstalkCompensationHelperService
    {
        /// <summary>
        /// Gets the channels acquired in the experiment's cycling.
        /// </summary>
        List<Channel> GetChannels( Experiment experiment );
    }
}
