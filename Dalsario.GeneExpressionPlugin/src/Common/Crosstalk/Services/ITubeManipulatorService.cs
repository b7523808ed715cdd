using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// Reads and pairs the fluorescence data of tubes per channel for the crosstalk compensation.
    /// </summary>
    public interface ITubeManipulatorService
    {
        /// <summary>
        /// Turns channel-based compensated tube pairs into target-based ones.
        /// </summary>
        CompensatedTubesPairCollection<Target> ConvertToTargetTubesPairs(CompensatedTubesPairCollection<Channel> compensatedTubesPairs, ObservableCollection<Tube> tubes);

        /// <summary>
        /// Pairs each channel of the first tube with a compensated copy of every tube.
        /// </summary>
        CompensatedTubesPairCollection<Channel> GenerateTubesPair(ObservableCollection<Tube> tubes);

        /// <summary>
        /// Gets the fluorescence data of <paramref name="tube"/> in <paramref name="channel"/>.
        /// </summary>
        IEnumerable<double> GetFluorescenceData(Tube tube, Channel channel);

        /// <summary>
        /// Gets the fluorescence data of <paramref name="tube"/> in the channel named <paramref name="channelName"/>.
        /// </summary>
        IEnumerable<double> GetFluorescenceData(Tube tube, string channelName);

        /// <summary>
        /// Gets whether <paramref name="tube"/> has an acquisition in the channel named <paramref name="channelName"/>.
        /// </summary>
        bool Contains(Tube tube, string channelName);
    }
}
