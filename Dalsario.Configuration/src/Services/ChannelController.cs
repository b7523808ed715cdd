/*
 * Serves channel lists for configuring experiments. System and custom channels are loaded from
 * repositories, each load inside its own unit of work and transaction, and only supported channels
 * are kept. The channels an experiment actually acquires are taken from the cycling and melt
 * phases of an active experiment, which SetActiveExperiment stores in a field. GetUsedChannels,
 * GetExperimentChannels and the two melt checks read that field, so an experiment must be set
 * before the melt checks are called. The combined lists are plain concatenations of the separate
 * loads. Custom channels can also be saved or deleted, and supported emitter and detector values
 * listed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.Configuration.Annotations;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;


namespace Dalsario.Configuration.Services
{
    [UsedImplicitly]
    public class ChannelController : ServiceBase, IChannelController
    {
        /// <summary>
        /// Used as a service locator: a repository is resolved fresh on every call, inside the unit
        /// of work that call has just opened.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        /// <summary>
        /// Null means no active experiment. Only SetActiveExperiment and ResetActiveExperiment
        /// change it, and every experiment-based query reads it at call time.
        /// </summary>
        private Experiment _activeExperiment;

        public ChannelController(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container, IUnitOfWorkFactory unitOfWorkFactory) : base(eventAggregator, logger)
        {
            _container = container;
            _unitOfWorkFactory = unitOfWorkFactory;

            _activeExperiment = null;
        }

        #region IChannelController

        /// <summary>
        /// Builds a new collection on every call, so callers never share one. Channels whose
        /// IsSupported is false are dropped. If loading throws, the using blocks dispose the
        /// transaction without reaching Commit.
        /// </summary>
        [Tag("ServiceCall")]
        public ObservableCollection<SystemChannel> GetSystemChannels()
        {
            var channels = new ObservableCollection<SystemChannel>();

            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                using (var transaction = unitOfWork.StartTransaction())
                {
                    var rep = _container.Resolve<ISystemChannelRepository>();
                    var gotChannels = new ObservableCollection<SystemChannel>(rep.GetAll());
                    foreach (var channel in gotChannels)
                    {
                        if (channel.IsSupported)
                        {
                            channels.Add(channel);
                        }
                    }

                    // The work is read-only, but the transaction is still committed rather than
                    // left to dispose.
                    transaction.Commit();
                }
            }

            return channels;
        }

        [Tag("ServiceCall")]
        public ObservableCollection<CustomChannel> GetCustomChannels()
        {
            var channels = new ObservableCollection<CustomChannel>();

            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                using (var transaction = unitOfWork.StartTransaction())
                {
                    var rep = _container.Resolve<ICustomChannelRepository>();
                    var gotChannels = new ObservableCollection<CustomChannel>(rep.GetAll());
                    foreach (var channel in gotChannels)
                    {
                        if (channel.IsSupported)
                        {
                            // The flag is set on the loaded object itself, so the channel can
                            // still be recognised as custom once it is merged into a list of the
                            // base Channel type.
                            channel.IsCustomChannel = true;
                            channels.Add(channel);
                        }
                    }

                    transaction.Commit();
                }
            }


            return channels;
        }

        /// <summary>
        /// Returns each supported channel once, in run-profile order, taken from every cycle step
        /// of Cycling phases and from Melt phases. With no active experiment the result is empty.
        /// </summary>
        [Tag("ServiceCall")]
        public ObservableCollection<Channel> GetUsedChannels()
        {
            var usedChannels = new ObservableCollection<Channel>();

            if (_activeExperiment != null)
            {
                foreach (var runPhase in _activeExperiment.RunProfile.RunPhases)
                {
                    // well, now we do have to interpret the different run types
                    var isCycling = runPhase as Cycling;
                    if (isCycling != null)
                    {
                        // first, get all cycle-steps
                        foreach (var cycleStep in isCycling.CycleSteps)
                        {
                            // The Where is evaluated lazily while usedChannels grows. For example,
                            // if one step has two acquisitions on the same channel, the second is
                            // skipped because the first was already added. Containment uses the
                            // Channel type's equality.
                            var acquisitionsFiltered = cycleStep.Acquisitions.Where(acquisition => !usedChannels.Contains(acquisition.Channel));
                            foreach (var acquisition in acquisitionsFiltered)
                            {
                                if (acquisition.Channel.IsSupported)
                                {
                                    usedChannels.Add(acquisition.Channel);
                                }
                            }
                        }
                    }

                    // if it is not cycling, try it as a melt
                    var isMelt = runPhase as Melt;
                    if (isMelt != null)
                    {
                        var acquisitionsFiltered = isMelt.Acquisitions.Where(acquisition => !usedChannels.Contains(acquisition.Channel));
                        foreach (var acquisition in acquisitionsFiltered)
                        {
                            if (acquisition.Channel.IsSupported)
                            {
                                usedChannels.Add(acquisition.Channel);
                            }
                        }
                    }
                }
            }

            return usedChannels;
        }

        /// <summary>
        /// Returns all channels in an active experiment
        /// </summary>
        /// <returns>
        /// if no active experiment - no channel is returned
        /// </returns>        
        public ObservableCollection<Channel> GetExperimentChannels()
        {
            // Each of the three calls loads from the repositories on its own. A used channel that
            // equals no supported system or custom channel counts as an experiment-only channel.
            var systemChannels = GetSystemChannels();
            var customChannels = GetCustomChannels();
            var usedChannels = GetUsedChannels();
            var experimentChannels = new ObservableCollection<Channel>();
            // the difference are the channels in experiment, but which are not in the list of system/custom channels
            foreach (var usedChannel in usedChannels.Where(channel => !systemChannels.Contains(channel) && !customChannels.Contains(channel)))
            {
                foreach (var systemChannel in systemChannels)
                {
                    // The experiment's channel object is renamed in place. For example, a used
                    // channel not equal to the system channel but sharing its name gets
                    // ExperimentChannelSuffix appended.
                    if (systemChannel.Name.Equals(usedChannel.Name))
                    {
                        usedChannel.Name = usedChannel.Name + ChannelConstants.ExperimentChannelSuffix;
                    }
                }

                foreach (var customChannel in customChannels)
                {
                    // This compares the name as it stands after the system loop, so a name already
                    // suffixed there no longer matches a custom channel of the same original name.
                    if (customChannel.Name.Equals(usedChannel.Name))
                    {
                        usedChannel.IsCustomChannel = true;
                        usedChannel.Name = usedChannel.Name + ChannelConstants.ExperimentChannelSuffix;
                    }
                }

                experimentChannels.Add(usedChannel);
            }

            return experimentChannels;
        }

        /// <summary>
        /// Combines system, custom and experimentchannels
        /// </summary>
        /// <returns>
        /// combined channels
        /// </returns>
        [Tag("ServiceCall")]
        public ObservableCollection<Channel> GetAvailableChannels()
        {
            //made combined channels collection
            var combinedChannels = new ObservableCollection<Channel>();
            // Order is system, then custom, then experiment channels, and no duplicates are
            // removed. GetExperimentChannels reloads system and custom channels, so this call
            // reads each repository twice.
            combinedChannels.AddRange(GetSystemChannels());
            combinedChannels.AddRange(GetCustomChannels());
            combinedChannels.AddRange(GetExperimentChannels());

            return combinedChannels;
        }

        [Tag("ServiceCall")]
        public ObservableCollection<Channel> GetSystemAndCustomChannels()
        {
            var combinedChannels = new ObservableCollection<Channel>();
            combinedChannels.AddRange(GetSystemChannels());
            combinedChannels.AddRange(GetCustomChannels());

            return combinedChannels;
        }

        /// <summary>
        /// Returns if a specifc channel can be used for a Melt phase.
        /// </summary>
        /// <param name="channelToTest">The channel to check.</param>
        /// <param name="isHrmOrGreenChannelSelected">true if 'HRM or green' is selected, false if 'green'. Null for custom channels and channels with names other than 'HRM or green' or 'green'.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "SS: The complexity of the code is needed.")]
        public bool IsChannelCompatibleForMeltPhase(Channel channelToTest, bool? isHrmOrGreenChannelSelected, IRunPhase currentRunPhase = null)
        {
            // Needs an active experiment. Only the clone's Name is read below, so the caller's
            // channel is never touched.
            var channelToTestClone = channelToTest.DeepCloneWithoutPersistenceInformation();

            // currentRunPhase is excluded by reference, so the phase being edited does not count
            // its own acquisitions. Passing null includes every phase.
            var cyclingPhases = _activeExperiment.RunProfile.RunPhases.Where(x => (x.PhaseTypesType == RunPhaseTypes.Cycling ||
                                                                                 x.PhaseTypesType == RunPhaseTypes.CyclingTwoSteps ||
                                                                                 x.PhaseTypesType == RunPhaseTypes.CyclingThreeSteps) &&
                                                                                 (currentRunPhase == null || currentRunPhase != x)).Cast<Cycling>().ToList();
            var meltPhases = _activeExperiment.RunProfile.RunPhases.Where(x => (x.PhaseTypesType == RunPhaseTypes.Melt ||
                                                                                x.PhaseTypesType == RunPhaseTypes.Hrm ||
                                                                                x.PhaseTypesType == RunPhaseTypes.Hybrid ||
                                                                                x.PhaseTypesType == RunPhaseTypes.HybridHrm) &&
                                                                                (currentRunPhase == null || currentRunPhase != x)).Cast<Melt>().ToList();

            var cyleAcquisitions = new List<Acquisition>();
            foreach (var cyclingPhase in cyclingPhases)
            {
                foreach (var cycleStep in cyclingPhase.CycleSteps)
                {
                    cyleAcquisitions.AddRange(cycleStep.Acquisitions);
                }

            }
            // Each channel name acquired in any remaining cycle step is listed once.
            var uniqueCycleChannelNames = cyleAcquisitions.GroupBy(x => x.Channel.Name).Distinct().Select(item => item.Key).ToList();

            var meltAcquisitions = new List<Acquisition>();
            foreach (var meltPhase in meltPhases)
            {
                meltAcquisitions.AddRange(meltPhase.Acquisitions);
            }
            // These are the channel names already acquired by the other melt-like phases, each
            // listed once.
            var uniqueMeltChannelNames = meltAcquisitions.GroupBy(x => x.Channel.Name).Distinct().Select(item => item.Key).ToList();

            // When the flag is false, one green-variant name is dropped from the melt names:
            // HrmOrGreenChannelName if present, otherwise GreenChannelName. This lets the caller's
            // green choice displace that entry. A null flag or a true flag leaves the list
            // unchanged.
            if (isHrmOrGreenChannelSelected.HasValue && !isHrmOrGreenChannelSelected.Value)
            {
                if (uniqueMeltChannelNames.Contains(ChannelConstants.HrmOrGreenChannelName))
                {
                    uniqueMeltChannelNames.Remove(ChannelConstants.HrmOrGreenChannelName);
                }
                else if (uniqueMeltChannelNames.Contains(ChannelConstants.GreenChannelName))
                {
                    uniqueMeltChannelNames.Remove(ChannelConstants.GreenChannelName);
                }
            }

            bool result;
            // Both green variants are treated as a single channel. For example, testing the green
            // channel with Green in cycling and HrmOrGreen in another melt phase gives false when
            // the flag is true or null, but true when the flag is false, because the HrmOrGreen
            // entry was dropped above.
            if ((channelToTestClone.Name == ChannelConstants.HrmOrGreenChannelName) || (channelToTestClone.Name == ChannelConstants.GreenChannelName))
            {
                result = uniqueCycleChannelNames.Contains(ChannelConstants.GreenChannelName) && !uniqueMeltChannelNames.Contains(ChannelConstants.HrmOrGreenChannelName) && !uniqueMeltChannelNames.Contains(ChannelConstants.GreenChannelName);
            }
            else
            {
                // Any other channel is compatible only if some cycling step acquires its name and
                // no other melt-like phase already does.
                result = uniqueCycleChannelNames.Contains(channelToTestClone.Name) && !uniqueMeltChannelNames.Contains(channelToTestClone.Name);
            }

            return result;
        }

        public bool ShouldChannelBeRemovedFromMelt(Channel channelToTest)
        {
            // Needs an active experiment. Unlike the compatibility check, every cycling phase
            // counts here and no phase is excluded.
            var channelToTestClone = channelToTest.DeepCloneWithoutPersistenceInformation();

            var cyclingPhases = _activeExperiment.RunProfile.RunPhases.Where(x => x.PhaseTypesType == RunPhaseTypes.Cycling ||
                                                                                 x.PhaseTypesType == RunPhaseTypes.CyclingTwoSteps ||
                                                                                 x.PhaseTypesType == RunPhaseTypes.CyclingThreeSteps).Cast<Cycling>().ToList();

            var cyleAcquisitions = new List<Acquisition>();
            foreach (var cyclingPhase in cyclingPhases)
            {
                foreach (var cycleStep in cyclingPhase.CycleSteps)
                {
                    cyleAcquisitions.AddRange(cycleStep.Acquisitions);
                }

            }
            var uniqueCycleChannelNames = cyleAcquisitions.GroupBy(x => x.Channel.Name).Distinct().Select(item => item.Key).ToList();

            bool removeChannelFromMelt;
            // For example, if the HRM-or-green channel is tested while cycling acquires only a Red
            // channel, the result is true. A channel named GreenChannelName falls to the else
            // branch and is judged by its own name.
            if (channelToTestClone.Name == ChannelConstants.HrmOrGreenChannelName)
            {
                // If cycle does not contain green channel, hrm/green channel should be removed from Melt
                removeChannelFromMelt = !uniqueCycleChannelNames.Contains(ChannelConstants.GreenChannelName);
            }
            else
            {
                removeChannelFromMelt = !uniqueCycleChannelNames.Contains(channelToTestClone.Name);
            }

            return removeChannelFromMelt;
        }

        [Tag("ServiceCall")]
        public void SetActiveExperiment(Experiment experiment)
        {
            // Only the reference is stored, so later edits to the experiment's run profile show up
            // in the next query.
            _activeExperiment = experiment;
        }

        [Tag("ServiceCall")]
        public void ResetActiveExperiment()
        {
            // After this, GetUsedChannels and GetExperimentChannels return empty collections, and
            // the melt checks must not be called until a new experiment is set.
            SetActiveExperiment(null);
        }

        [Tag("ServiceCall")]
        public void AddCustomChannel(CustomChannel channel)
        {
            // An unsupported channel is rejected before any unit of work is opened, so nothing is
            // written.
            if (!channel.IsSupported)
                throw new NotSupportedException();

            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                using (var transaction = unitOfWork.StartTransaction())
                {
                    var rep = _container.Resolve<ICustomChannelRepository>();
                    rep.SaveOrUpdate(channel);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Unlike AddCustomChannel, this does not check IsSupported. The channel is passed to the
        /// repository's Delete as given.
        /// </summary>
        [Tag("ServiceCall")]
        public void RemoveCustomChannel(CustomChannel channel)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                using (var transaction = unitOfWork.StartTransaction())
                {
                    var rep = _container.Resolve<ICustomChannelRepository>();
                    rep.Delete(channel);
                    transaction.Commit();
                }
            }
        }

        public Emitter[] GetSupportedEmitter()
        {
            // Lists every value of the enum, in the order Enum.GetValues returns them, and keeps
            // those not marked with NotSupportedAttribute.
            return Enum.GetValues(typeof (Emitter)).Cast<Emitter>().Where(e => e.GetAttribute<NotSupportedAttribute>() == null).ToArray();
        }

        public Detector[] GetSupportedDetectors()
        {
            return Enum.GetValues(typeof(Detector)).Cast<Detector>().Where(d => d.GetAttribute<NotSupportedAttribute>() == null).ToArray();
        }

        /// <summary>
        /// Any channel that is not in the supported system list counts as custom. This includes
        /// experiment-only channels and system channels that are marked unsupported. Each call
        /// reloads the system channels from the repository.
        /// </summary>
        public bool IsCustomChannel(Channel channel)
        {
            if(channel == null)
                return false;
            
            var systemChannels = GetSystemChannels();
            if (systemChannels == null)
                return false;

            return !systemChannels.Contains(channel);
        }

        #endregion
    }

 
}
