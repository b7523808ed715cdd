/*
 * Declares tube helpers: a channel check by name, conversions into channel-keyed and target-keyed
 * compensated pair collections, fluorescence data lookup, and channel listing for a compensated
 * tube.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    public interface ITubeManipulatorService
    {
        bool Contains(Tube tube, string channelName);

        CompensatedTubesPairCollection<Target> ConvertToTargetTubesPairs(CompensatedTubesPairCollection<Channel> compensatedTubesPairs, 
            ObservableCollection<Tube> tubes);

        CompensatedTubesPairCollection<Channel> GenerateTubesPair(ObservableCollection<Tube> tubes);

        /// <summary>
        /// The two overloads let a caller name the channel either by the Channel object or by its
        /// string name.
        /// </summary>
        IEnumerable<double> GetFluorescenceData(Tube tube, Channel channel);

        IEnumerable<double> GetFluorescenceData(Tube tube, string channelName);

        IList<Channel> GetIndexes(CompensatedTube compensatedTube);
    }
}
