namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// A data context that belongs to an experiment.
    /// </summary>
    public interface IExperimentContext
    {
        /// <summary>
        /// Gets the experiment.
        /// </summary>
        Experiment Experiment { get; }
    }
}
