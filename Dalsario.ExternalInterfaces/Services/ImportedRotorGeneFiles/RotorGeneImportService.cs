namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.DataTypes;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.PluginInterface.Core.Interfaces;

    /// <summary>
    /// Imports a run file of the cycler's own software (Rotor-Gene, *.rex) as a finished
    /// experiment: the run profile with one acquisition per channel acquired, one target per
    /// acquisition, the samples of the first sample page, the measured fluorescence per tube and,
    /// through each plug-in that supports it, the analyses of the file.
    /// </summary>
    public class RotorGeneImportService : ServiceBase, IRotorGeneImportService
    {
        private readonly IUnityContainer container;

        private readonly ISmpFileImportService smpFileImportService;

        /// <summary>
        /// Initializes a new instance of the <see cref="RotorGeneImportService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="container">Gives the channels of the cycler and the plug-ins.</param>
        /// <param name="smpFileImportService">Imports the samples of the file.</param>
        public RotorGeneImportService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container, ISmpFileImportService smpFileImportService)
            : base(eventAggregator, logger)
        {
            this.container = container;
            this.smpFileImportService = smpFileImportService;
        }

        /// <see cref="IRotorGeneImportService"/>
        public Experiment ImportRotorgeneFile(string path)
        {
            var file = RotorGeneFileReader.Read<SmpFile>(path);
            var experiment = new Experiment();
            var header = file.Header;
            experiment.ExperimentFileName = header != null && !string.IsNullOrWhiteSpace(header.Name) ? header.Name : Path.GetFileNameWithoutExtension(path);
            experiment.ExperimentOperator = header != null ? header.Operator ?? string.Empty : string.Empty;
            experiment.Comment = header != null ? header.Notes ?? string.Empty : string.Empty;
            experiment.ExperimentStatus = ExperimentStatus.RunFinished;
            experiment.RunProfile.PathOfImportedFile = path;
            if (header != null && header.CorrectedReactionVolume.HasValue)
            {
                experiment.RunProfile.ReactionVolume = header.CorrectedReactionVolume;
            }

            var acquisitions = this.CreateRunProfile(file, experiment.RunProfile);
            var run = CreateRun(file, experiment, acquisitions);
            experiment.Runs.Add(run);

            // The samples come from the first page; the other pages can be imported later.
            if (file.Samples != null && file.Samples.Page.Count > 0)
            {
                var definition = new SmpFileImportDefinition { TargetType = TargetType.Test };
                definition.SelectedPages.Add(file.Samples.Page[0].Name);
                this.smpFileImportService.ImportSmpFileInformationIntoExperiment(file, experiment, null, new List<SmpFileImportDefinition> { definition }, true);
            }

            this.AddAnalyses(file, experiment);
            return experiment;
        }

        /// <summary>
        /// Finds the cycler's channel of a name (a custom channel of that name when the cycler has
        /// none).
        /// </summary>
        private static Channel FindChannel(IList<Channel> channels, string name)
        {
            var channel = channels.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
            return channel ?? new CustomChannel { Name = name };
        }

        private static Run CreateRun(SmpFile file, Experiment experiment, IList<KeyValuePair<RawChannelNode, Acquisition>> acquisitions)
        {
            var run = new Run();
            run.IsRunFinished = true;
            var numberOfTubes = new[]
                {
                    file.Header != null ? file.Header.CorrectedRotorType ?? 0 : 0,
                    file.Samples == null ? 0 : file.Samples.Page.SelectMany(p => p.Sample).Select(s => s.CorrectedID ?? 0).DefaultIfEmpty(0).Max(),
                    file.RawChannels == null ? 0 : file.RawChannels.RawChannel.SelectMany(c => c.Tube).Select(t => t.CorrectedID ?? 0).DefaultIfEmpty(0).Max()
                }.Max();

            foreach (var acquisition in acquisitions.Select(a => a.Value))
            {
                experiment.Targets.Add(new Target
                    {
                        Name = acquisition.Name,
                        AcquisitionPointId = acquisition.AcquisitionPointID,
                        Color = acquisition.Channel.Color,
                        TargetType = TargetType.Test
                    });
            }

            for (int position = 1; position <= numberOfTubes; position++)
            {
                var sample = new Sample { Name = string.Empty, SampleType = SampleType.NotInUse };
                experiment.Samples.Add(sample);
                var tube = new Tube { Position = position, Sample = sample };
                foreach (var pair in acquisitions)
                {
                    var curve = new FluorescenceCurve();
                    var reading = pair.Key == null ? null : pair.Key.Tube.FirstOrDefault(t => t.CorrectedID == position);
                    if (reading != null)
                    {
                        foreach (var value in reading.CorrectedValues)
                        {
                            curve.Data.Add(value);
                        }
                    }

                    tube.AcquisitionInformations.Add(new AcquisitionInformation
                        {
                            Acquisition = pair.Value,
                            Target = experiment.Targets.First(t => t.AcquisitionPointId == pair.Value.AcquisitionPointID),
                            FluorescenceCurve = curve
                        });
                }

                run.Tubes.Add(tube);
            }

            return run;
        }

        /// <summary>
        /// Creates the run phases of the file; each channel acquired becomes an acquisition.
        /// </summary>
        /// <returns>The acquisitions with the readings of their channel (or <c>null</c>).</returns>
        private IList<KeyValuePair<RawChannelNode, Acquisition>> CreateRunProfile(SmpFile file, RunProfile runProfile)
        {
            var acquisitions = new List<KeyValuePair<RawChannelNode, Acquisition>>();
            if (file.Profile == null)
            {
                return acquisitions;
            }

            var channels = this.GetChannels();
            var rawChannels = file.RawChannels == null ? new List<RawChannelNode>() : file.RawChannels.RawChannel;
            foreach (var phase in file.Profile.Phases)
            {
                var hold = phase as HoldNode;
                if (hold != null)
                {
                    runProfile.RunPhases.Add(new Hold { Temperature = hold.CorrectedTemperature, Duration = hold.CorrectedDuration });
                    continue;
                }

                var cyclingNode = phase as CyclingNode;
                if (cyclingNode != null)
                {
                    var cycling = new Cycling { RepetitionCount = cyclingNode.CorrectedRepeats };
                    foreach (var stepNode in cyclingNode.Step)
                    {
                        var step = new CycleStep { Temperature = stepNode.CorrectedTemperature, Duration = stepNode.CorrectedDuration };
                        foreach (var channelName in stepNode.ConvertedAcquire)
                        {
                            var raw = rawChannels.FirstOrDefault(r => !r.ConvertedIsMelt && string.Equals(r.Name, channelName, StringComparison.OrdinalIgnoreCase));
                            var acquisition = CreateAcquisition(FindChannel(channels, channelName), AcquisitionOrigin.Cycling, raw);
                            step.Acquisitions.Add(acquisition);
                            acquisitions.Add(new KeyValuePair<RawChannelNode, Acquisition>(raw, acquisition));
                        }

                        cycling.CycleSteps.Add(step);
                    }

                    runProfile.RunPhases.Add(cycling);
                    continue;
                }

                var meltNode = phase as MeltPhaseNode;
                if (meltNode != null)
                {
                    var melt = new Melt
                        {
                            StartTemperature = meltNode.CorrectedStart,
                            EndTemperature = meltNode.CorrectedEnd,
                            TemperatureDelta = meltNode.CorrectedIncrement,
                            HoldFor = meltNode.CorrectedHold
                        };
                    foreach (var channelName in meltNode.ConvertedAcquire)
                    {
                        var raw = rawChannels.FirstOrDefault(r => r.ConvertedIsMelt && string.Equals(r.Name, channelName, StringComparison.OrdinalIgnoreCase));
                        var acquisition = CreateAcquisition(FindChannel(channels, channelName), AcquisitionOrigin.Melt, raw);
                        melt.Acquisitions.Add(acquisition);
                        acquisitions.Add(new KeyValuePair<RawChannelNode, Acquisition>(raw, acquisition));
                    }

                    runProfile.RunPhases.Add(melt);
                }
            }

            return acquisitions;
        }

        private static Acquisition CreateAcquisition(Channel channel, AcquisitionOrigin origin, RawChannelNode raw)
        {
            var acquisition = new Acquisition { Name = channel.Name, Channel = channel, AcquisitionOrigin = origin };
            if (origin == AcquisitionOrigin.Melt)
            {
                acquisition.GainSettings = new MeltGainSettings();
            }
            else if (raw != null && raw.CorrectedGain.HasValue)
            {
                acquisition.GainSettings = new FixedGainSettings { GainValue = raw.CorrectedGain };
            }

            return acquisition;
        }

        private IList<Channel> GetChannels()
        {
            if (!this.container.IsRegistered<IChannelController>())
            {
                return new List<Channel>();
            }

            var channelController = this.container.Resolve<IChannelController>();
            return channelController.GetSystemChannels().Cast<Channel>().Concat(channelController.GetCustomChannels()).ToList();
        }

        /// <summary>
        /// Lets each plug-in that supports it take over the analyses of the file.
        /// </summary>
        private void AddAnalyses(SmpFile file, Experiment experiment)
        {
            if (file.Analyses == null || file.Analyses.AnalysesList.Count == 0 || !this.container.IsRegistered<IPluginController>())
            {
                return;
            }

            var pluginController = this.container.Resolve<IPluginController>();
            foreach (var pluginKey in pluginController.RotorGeneAnalysisSupportingModuleKeys ?? new List<Dalsario.ObjectModel.Plugin.PluginKey>())
            {
                var generationService = pluginController.Resolve<IRotorGeneAnalysisGenerationService>(pluginKey);
                if (generationService != null)
                {
                    generationService.AddAnalysesFromRotorGeneNode(file.Analyses, experiment);
                }
            }
        }
    }
}
