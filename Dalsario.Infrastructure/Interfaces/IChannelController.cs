namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.ObjectModel;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Gives the channels of the cycler: the system channels, the custom channels and those of the
    /// active experiment.
    /// </summary>
    public interface IChannelController
    {
        /// <summary>
        /// Gets the system channels.
        /// </summary>
        /// <returns>The system channels.</returns>
        ObservableCollection<SystemChannel> GetSystemChannels();

        /// <summary>
        /// Gets the custom channels.
        /// </summary>
        /// <returns>The custom channels.</returns>
        ObservableCollection<CustomChannel> GetCustomChannels();

        /// <summary>
        /// Gets the channels the active experiment uses.
        /// </summary>
        /// <returns>The channels used.</returns>
        ObservableCollection<Channel> GetUsedChannels();

        /// <summary>
        /// Gets the channels of the active experiment.
        /// </summary>
        /// <returns>The channels of the experiment.</returns>
        ObservableCollection<Channel> GetExperimentChannels();

        /// <summary>
        /// Gets the channels available for the active experiment.
        /// </summary>
        /// <returns>The channels available.</returns>
        ObservableCollection<Channel> GetAvailableChannels();

        /// <summary>
        /// Checks whether a channel can be used in a melt phase.
        /// </summary>
        /// <param name="channelToTest">The channel.</param>
        /// <param name="isHrmOrGreenChannelSelected">Whether an HRM or green channel is selected already; <c>null</c> if not known.</param>
        /// <param name="currentRunPhase">The run phase, or <c>null</c>.</param>
        /// <returns><c>true</c> if the channel can be used.</returns>
        bool IsChannelCompatibleForMeltPhase(Channel channelToTest, bool? isHrmOrGreenChannelSelected, IRunPhase currentRunPhase = null);

        /// <summary>
        /// Checks whether a channel has to be removed from the melt phases.
        /// </summary>
        /// <param name="channelToTest">The channel.</param>
        /// <returns><c>true</c> if it has to be removed.</returns>
        bool ShouldChannelBeRemovedFromMelt(Channel channelToTest);

        /// <summary>
        /// Sets the experiment whose channels are given.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        void SetActiveExperiment(Experiment experiment);

        /// <summary>
        /// Forgets the active experiment.
        /// </summary>
        void ResetActiveExperiment();

        /// <summary>
        /// Adds a custom channel.
        /// </summary>
        /// <param name="channel">The channel.</param>
        void AddCustomChannel(CustomChannel channel);

        /// <summary>
        /// Removes a custom channel.
        /// </summary>
        /// <param name="channel">The channel.</param>
        void RemoveCustomChannel(CustomChannel channel);

        /// <summary>
        /// Gets the emitters the cycler supports.
        /// </summary>
        /// <returns>The emitters.</returns>
        Emitter[] GetSupportedEmitter();

        /// <summary>
        /// Gets the detectors the cycler supports.
        /// </summary>
        /// <returns>The detectors.</returns>
        Detector[] GetSupportedDetectors();
    }
}
