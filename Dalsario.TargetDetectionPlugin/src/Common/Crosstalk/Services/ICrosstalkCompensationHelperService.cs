/*
 * Declares a lookup that returns the list of channels for a given experiment.
 */
using System.Collections.Generic;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    public interface ICrosstalkCompensationHelperService
    {
        List<Channel> GetChannels(Experiment experiment);
    }
}
