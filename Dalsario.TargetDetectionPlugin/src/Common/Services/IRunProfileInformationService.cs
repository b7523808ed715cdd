/*
 * Declares a lookup of a target's repetition count within an experiment.
 */
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
    public interface IRunProfileInformationService
    {
        int GetRepetitionCount(Target target, Experiment experiment);
    }
}
