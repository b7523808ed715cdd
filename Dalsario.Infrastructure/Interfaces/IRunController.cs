namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.Infrastructure.DataTypes;

    /// <summary>
    /// Runs an experiment on the cycler.
    /// </summary>
    public interface IRunController
    {
        /// <summary>
        /// Gets the unique id of this controller, which the run events carry.
        /// </summary>
        int UniqueId { get; }

        /// <summary>
        /// Gets the current state of the cycler.
        /// </summary>
        CyclerStates CurrentState { get; }

        /// <summary>
        /// Starts the run of the experiment of a controller.
        /// </summary>
        /// <param name="experimentController">The controller of the experiment to run.</param>
        /// <param name="auditTrailService">The audit trail service of the experiment.</param>
        void StartExperiment(IExperimentController experimentController, IExperimentAuditTrailService auditTrailService);

        /// <summary>
        /// Stops the run.
        /// </summary>
        void StopRun();
    }
}
