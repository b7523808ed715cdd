namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Names the run phases of a run profile and the acquisitions in them.
    /// </summary>
    public interface IAcquisitionsEponym
    {
        /// <summary>
        /// Gets the names of the run phases.
        /// </summary>
        /// <param name="runPhases">The run phases.</param>
        /// <param name="omitSingleCyclingName">If set to <c>true</c>, a single cycling phase gets no number.</param>
        /// <returns>The name of each run phase.</returns>
        IDictionary<IRunPhase, string> GetRunPhasesNames(ObservableCollection<IRunPhase> runPhases, bool omitSingleCyclingName);

        /// <summary>
        /// Renames the acquisitions of the run phases after the phases they belong to.
        /// </summary>
        /// <param name="runPhases">The run phases.</param>
        void RenameAcquisitionsInRunProfile(ObservableCollection<IRunPhase> runPhases);
    }
}
