using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// Every method reads acquisitions from the run phases list passed in, so the caller decides
    /// which run profile is checked.
    /// </summary>
    public interface ITargetDetectionAcquisitionAndTargetOperationService
    {
        /// <summary>
        /// Checks the if there are acquisitions in experiment.
        /// </summary>
        /// <param name="runPhases">The run phases.</param>
        /// <returns></returns>
        bool CheckIfThereAreAcquisitionsInExperiment(IList<IRunPhase> runPhases);

        /// <summary>
        /// Checks the if acquisitions in melt have to change.
        /// </summary>
        /// <param name="channelController">The channel controller.</param>
        /// <param name="acquisition">The acquisition to check.</param>
        /// <param name="runPhases">The run phases.</param>
        /// <returns></returns>
        IList<Acquisition> CheckIfAcquisitionsInMeltHaveToChange(IChannelController channelController, Acquisition acquisition, IList<IRunPhase> runPhases);

        /// <summary>
        /// Gets the name of the acquisition for target.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="runPhases">The run phases.</param>
        /// <returns></returns>
        string GetAcquisitionNameForTarget(Target target, IList<IRunPhase> runPhases);

        /// <summary>
        /// Gets the cycling acquisitions in experiment.
        /// </summary>
        /// <param name="runPhases">The run phases.</param>
        /// <returns></returns>
        IEnumerable<Acquisition> GetCyclingAcquisitionsInExperiment(IList<IRunPhase> runPhases);

        /// <summary>
        /// Determines whether [is target removable] [the specified target to check].
        /// </summary>
        /// <param name="targetToCheck">The target to check.</param>
        /// <param name="availableTargets">The available targets.</param>
        /// <returns>
        ///   <c>true</c> if [is target removable] [the specified target to check]; otherwise, <c>false</c>.
        /// </returns>
        bool CheckIfTargetIsRemovable(Target targetToCheck, ObservableCollection<Target> availableTargets);

        /// <summary>
        /// Maps the acquisitions and targets to the existing tubes.
        /// </summary>
        /// <param name="experiment"></param>
        void MapAcquisitionsAndTargetsToExistingTubes(Experiment experiment);
    }
}
