namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.ObjectModel;
    using global::Device.ApplicationInterface.VALRIFEN;
    using Dalsario.Infrastructure.DataTypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Finds and connects the cycler and forwards its events to the application.
    /// </summary>
    public interface ICyclerManager
    {
        /// <summary>
        /// Gets the controller of the connected cycler, or <c>null</c>.
        /// </summary>
        IDeviceController CurrentDeviceController { get; }

        /// <summary>
        /// Gets the current state of the cycler.
        /// </summary>
        CyclerStates CurrentCyclerState { get; }

        /// <summary>
        /// Starts looking for cyclers.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Checks whether the connected cycler can run a run profile with some tubes.
        /// </summary>
        /// <param name="runProfile">The run profile.</param>
        /// <param name="tubes">The tubes.</param>
        /// <returns><c>true</c> if the cycler can run it.</returns>
        bool RunProfileCompatible(Dalsario.ObjectModel.Experiment.Run.RunProfile runProfile, ObservableCollection<Tube> tubes);
    }
}
