/*
 * Declares tube helpers for crosstalk work. They check whether a tube contains a channel by name,
 * build a channel-keyed tube pair collection from tubes, and convert it into a target-keyed one.
 * They also read a tube's fluorescence values by Channel or by channel name, and return a
 * compensated tube's indexes as channels.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dalsario.Common.Crosstalk.Services
{
    public interface ITubeManipulatorService
    {
        bool Contains(Tube tube, string channelName);
        CompensatedTubesPairCollection<Target> ConvertToTargetTubesPairs(CompensatedTubesPairCollection<Channel> compensatedTubesPairs,
            ObservableCollection<Tube> tubes);
        CompensatedTubesPairCollection<Channel> GenerateTubesPair(ObservableCollection<Tube> tubes);
        IEnumerable<double> GetFluorescenceData(Tube tube, Channel channel);
        IEnumerable<double> GetFluorescenceData(Tube tube, string channelName);
        IList<Channel> GetIndexes(CompensatedTube compensatedTube);
    }
}
