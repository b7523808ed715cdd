namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Keeps the tubes of an experiment in line with its carrier and acquisitions.
    /// </summary>
    public interface ITubesUpdateService
    {
        /// <summary>
        /// Makes the tubes of the experiment match its carrier.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        void UpdateTubesAccordingToCarrier(Experiment experiment);

        /// <summary>
        /// Makes the tubes of the experiment match its carrier and reports the changes as coming
        /// from an experiment controller.
        /// </summary>
        /// <param name="experimentControllerId">The unique id of the experiment controller.</param>
        /// <param name="experiment">The experiment.</param>
        void UpdateTubesAccordingToCarrier(int experimentControllerId, Experiment experiment);

        /// <summary>
        /// Creates the target and the acquisition information of each tube for a new acquisition.
        /// </summary>
        /// <param name="experimentControllerId">The unique id of the experiment controller.</param>
        /// <param name="acquisition">The acquisition.</param>
        /// <param name="experiment">The experiment.</param>
        void CreateTargetAndAcqInfoForAcquisition(int experimentControllerId, Acquisition acquisition, Experiment experiment);

        /// <summary>
        /// Makes the tubes of the experiment match a changed acquisition.
        /// </summary>
        /// <param name="acquisition">The acquisition.</param>
        /// <param name="experiment">The experiment.</param>
        void UpdateTubesAccordingToAcquisition(Acquisition acquisition, Experiment experiment);
    }
}
