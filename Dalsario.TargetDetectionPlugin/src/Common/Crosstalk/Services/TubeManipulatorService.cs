using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Enums;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    public class TubeManipulatorService : ServiceBase, ITubeManipulatorService
    {
        public TubeManipulatorService(Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Method to check whether tube contains the channel or not
        /// </summary>
        /// <param name="tube">Tube to which the channel is contained check is needed</param>
        /// <param name="channelName">Channel name to should be checked in the tube</param>
        /// <returns>Whether channel present or not</returns>
        public bool Contains(Tube tube, string channelName)
        {
            return tube.AcquisitionInformations.Any(info => info.Acquisition.Channel.Name.Equals(channelName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Converts the compensated tubes pairs to target tubes pairs
        /// </summary>
        /// <param name="compensatedTubesPairs">Compensated tube pairs containing channels.</param>
        /// <param name="tubes">Tubes to convert</param>
        /// <returns>Compensated tubes pair collection containing targets</returns>
        public CompensatedTubesPairCollection<Target> ConvertToTargetTubesPairs(CompensatedTubesPairCollection<Channel> compensatedTubesPairs, ObservableCollection<Tube> tubes)
        {
            Dictionary<Target, Acquisition> filteredTargets = GetFilteredTargets(tubes);

            var targetTubesPairs = new CompensatedTubesPairCollection<Target>();
            foreach ( KeyValuePair<Target, Acquisition> filteredTarget in filteredTargets )
            {
                TargetTubesPair compensatedTubesPair = new TargetTubesPair(filteredTarget.Key);
                targetTubesPairs.Add(compensatedTubesPair);

                foreach ( CompensatedTubesPair<Channel> compensatedTubesPairWithChannel in compensatedTubesPairs )
                {
                    if ( compensatedTubesPairWithChannel.Key.Equals(filteredTarget.Value.Channel) )
                    {
                        foreach ( var tube in compensatedTubesPairWithChannel.Tubes )
                        {
                            compensatedTubesPair.Tubes.Add(tube);
                        }
                    }
                }
            }
            return targetTubesPairs;
        }

        /// <summary>
        /// Generates tubes pair collection containing all the channels.
        /// </summary>
        /// <param name="tubes">Tubes to convert.</param>
        /// <returns>Compensated tube pairs collection.</returns>
        public CompensatedTubesPairCollection<Channel> GenerateTubesPair(ObservableCollection<Tube> tubes)
        {
            CompensatedTubesPairCollection<Channel> compensatedTubesPairs = new CompensatedTubesPairCollection<Channel>();
            ObservableCollection<AcquisitionInformation> acquisitionInfoList = tubes[0].AcquisitionInformations;
            IEnumerable<Channel> channelList = acquisitionInfoList.Select(info => info.Acquisition.Channel).Distinct();
            foreach ( Channel channelObject in channelList )
            {
                ChannelTubesPair compensatedTubesPairColorNumber = new ChannelTubesPair(channelObject);
                compensatedTubesPairs.Add(compensatedTubesPairColorNumber);

                foreach ( Tube tube in tubes )
                {
                    compensatedTubesPairColorNumber.Tubes.Add(new CompensatedTube(tube));
                }

            }

            return compensatedTubesPairs;
        }

        /// <summary>
        /// Gets the fluorescence data of the tube with selected channel.
        /// </summary>
        /// <param name="tube">Tube to get the value.</param>
        /// <param name="channel">Channel to get the value.</param>
        /// <returns>Fluorescence values with specified channel.</returns>
        public IEnumerable<double> GetFluorescenceData(Tube tube, Channel channel)
        {
            return tube.AcquisitionInformations.First(info => info.Acquisition.Channel.Equals(channel)).FluorescenceCurve.Data.AsEnumerable();
        }

        /// <summary>
        /// Gets the fluorescence data of the tube with selected channel name.
        /// </summary>
        /// <param name="tube">Tube to get the value.</param>
        /// <param name="channelName">Channel name to get the fluorescence.</param>
        /// <returns>Fluorescence values with specified channel.</returns>
        public IEnumerable<double> GetFluorescenceData(Tube tube, string channelName)
        {
            return tube.AcquisitionInformations.First(info => info.Acquisition.Channel.Name.Equals(channelName)).FluorescenceCurve.Data.AsEnumerable();
        }

        /// <summary>
        /// Get indexes of the compensated tube pair data.
        /// </summary>
        /// <param name="compensatedTube">Compensated tube.</param>
        /// <returns>List of indices.</returns>
        public IList<Channel> GetIndexes(CompensatedTube compensatedTube)
        {
            return compensatedTube.Tube.AcquisitionInformations.Select(info => info.Acquisition.Channel).ToList();
        }

        /// <summary>
        /// Gets the filtered targets dictionary.
        /// </summary>
        /// <param name="tubes">List of tubes to get the targets from.</param>
        /// <returns>Dictionary containing targets and acquisitions.</returns>
        protected Dictionary<Target, Acquisition> GetFilteredTargets(IEnumerable<Tube> tubes)
        {
            Dictionary<Target, Acquisition> filteredTargets = new Dictionary<Target, Acquisition>();
            var acquisitionInformationList = tubes.SelectMany(tube => tube.AcquisitionInformations, (tube, acquisitionInformation) => new { tube, acquisitionInformation })
                                 .Where(a => (a.acquisitionInformation.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling) && !filteredTargets.ContainsKey(a.acquisitionInformation.Target))
                                 .Select(a => a.acquisitionInformation);

            foreach (var acquisitionInformation in acquisitionInformationList)
            {
                filteredTargets.Add(acquisitionInformation.Target, acquisitionInformation.Acquisition);
            }
            return filteredTargets;
        }
    }
}
