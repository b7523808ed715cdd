/*
 * Declares a lookup that returns the list of channels for an experiment.
 */
using System.Collections.Generic;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.Common.Crosstalk.Services
{
    public interface ICrosstalkCompensationHelperService
    {
        List<Channel> GetChannels(Experiment experiment);
    }
}
