namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Creates the empty experiment a new experiment starts from.
    /// </summary>
    public interface IEmptyExperimentCreatorService
    {
        /// <summary>
        /// Creates an empty experiment.
        /// </summary>
        /// <returns>The experiment.</returns>
        Experiment GetEmptyExperiment();
    }
}
