namespace Dalsario.Process.Services
{
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The ExperimentPropertyChangedRegistrationService interface
    /// </summary>
    public interface IExperimentPropertyChangedRegistrationService
    {
        /// <summary>
        /// Registers observer for events of all observables objects
        /// </summary>
        /// <param name="experiment">The experiment</param>
        void RegisterExperimentTree(Experiment experiment);

        /// <summary>
        /// Registers events on recursive property tree
        /// </summary>
        /// <typeparam name="T">Parent type</typeparam>
        /// <param name="parent">Parent node</param>
        void RegisterPropertyTreeRecursive<T>(T parent);

        /// <summary>
        /// Set experiment controller
        /// </summary>
        /// <param name="experimentController">The experiment controller</param>
        void SetExperimentController(IExperimentController experimentController);

        /// <summary>
        /// De-register events of all observables objects
        /// </summary>
        void DeregisterObservedObjects();
    }
}
