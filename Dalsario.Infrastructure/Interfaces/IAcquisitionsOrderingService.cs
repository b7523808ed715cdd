namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.ObjectModel;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Keeps the acquisitions of a run profile in their order (by phase, step and channel).
    /// </summary>
    public interface IAcquisitionsOrderingService
    {
        /// <summary>
        /// Puts an acquisition at its place in a collection, adding it if the collection lacks it.
        /// </summary>
        /// <param name="acquisitions">The acquisitions in order.</param>
        /// <param name="acquisition">The acquisition to place.</param>
        void CorrectAcquisitionOrder(ObservableCollection<Acquisition> acquisitions, Acquisition acquisition);

        /// <summary>
        /// Gathers the acquisitions the tubes of an experiment refer to.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The acquisitions.</returns>
        ObservableCollection<Acquisition> CreateAcquisitionsCollectionFromTubes(Experiment experiment);
    }
}
