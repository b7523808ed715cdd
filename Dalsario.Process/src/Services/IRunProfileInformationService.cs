namespace Dalsario.Process
{
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Tells what a run profile means for the run: how long it takes, whether it acquires, and
    /// whether the automatic gain has tubes to work with.
    /// </summary>
    public interface IRunProfileInformationService
    {
        /// <summary>
        /// Estimates the time a run takes, or the time it took up to a point of its progress.
        /// </summary>
        /// <param name="runPhases">The phases of the run profile.</param>
        /// <param name="indexOfCompletedPhase">The last phase completed; <c>null</c> for the whole run.</param>
        /// <param name="indexOfCompletedCycle">The last cycle completed of that phase.</param>
        /// <param name="indexOfCompletedStep">The last step completed of that cycle.</param>
        /// <returns>The time in seconds.</returns>
        double CalculateEstimatedRunTime(IList<IRunPhase> runPhases, int? indexOfCompletedPhase = null, int? indexOfCompletedCycle = null, int? indexOfCompletedStep = null);

        /// <summary>
        /// Tells whether a run profile acquires fluorescence at all.
        /// </summary>
        /// <param name="runPhases">The phases of the run profile.</param>
        /// <returns><c>true</c> if a phase acquires.</returns>
        bool RunHasAcquisitions(IList<IRunPhase> runPhases);

        /// <summary>
        /// Tells whether every target gained automatically has tubes selected for the automatic gain.
        /// </summary>
        /// <param name="targets">The targets of the experiment.</param>
        /// <param name="tubes">The tubes of the run.</param>
        /// <returns><c>true</c> if no such target lacks tubes.</returns>
        bool RunHasTubesPerAutogainTarget(IList<Target> targets, IList<Tube> tubes);

        /// <summary>
        /// Gets the time the cycler takes from one temperature to another, and moves the start on.
        /// </summary>
        /// <param name="startTemperature">The temperature the cycler is at; set to the end temperature.</param>
        /// <param name="endTemperature">The temperature to reach.</param>
        /// <param name="heatingOrCoolingSpeed">The speed of heating and cooling in °C per second.</param>
        /// <returns>The time in seconds.</returns>
        int GetTransitionTime(ref double startTemperature, double endTemperature, double heatingOrCoolingSpeed);
    }
}
