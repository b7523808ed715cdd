namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.ExternalInterfaces.Exceptions;
    using Dalsario.ExternalInterfaces.Resources;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.DataTypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Imports the sample pages of a file of the cycler's own software into an experiment: the
    /// samples of the tubes (by tube number), their types and colours and, per acquisition point,
    /// the given concentrations and the kind of the targets.
    /// </summary>
    public class SmpFileImportService : ServiceBase, ISmpFileImportService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SmpFileImportService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public SmpFileImportService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <see cref="ISmpFileImportService"/>
        public SmpFile LoadSmpFile(string path)
        {
            var smpFile = RotorGeneFileReader.Read<SmpFile>(path);
            if (smpFile.Samples == null || smpFile.Samples.Page.Count == 0)
            {
                throw new RotorGeneImportServiceException(new RalsatraMessage(Errors.MessageKeys.RotorGeneImportService_NoSamples, path));
            }

            return smpFile;
        }

        /// <see cref="ISmpFileImportService"/>
        public void ImportSmpFileInformationIntoExperiment(SmpFile smpFile, Experiment experiment, IExperimentController experimentController, IList<SmpFileImportDefinition> importDefinitions, bool skipTargetsModification)
        {
            if (smpFile == null)
            {
                throw new ArgumentNullException("smpFile");
            }

            if (experiment == null)
            {
                throw new ArgumentNullException("experiment");
            }

            if (experiment.Runs.Count == 0 || importDefinitions == null)
            {
                return;
            }

            var tubes = experiment.Runs[0].Tubes;
            foreach (var definition in importDefinitions)
            {
                var pages = smpFile.Samples.Page.Where(p => definition.SelectedPages.Any(name => string.Equals(name, p.Name, StringComparison.OrdinalIgnoreCase)));
                foreach (var sampleNode in pages.SelectMany(p => p.Sample))
                {
                    var position = sampleNode.CorrectedID;
                    var tube = position.HasValue ? tubes.FirstOrDefault(t => t.Position == position.Value) : null;
                    if (tube == null)
                    {
                        continue;
                    }

                    ImportSample(experiment, tube, sampleNode);
                    if (!string.IsNullOrEmpty(definition.AcquisitionPointId))
                    {
                        var acquisitionInformation = tube.AcquisitionInformations.FirstOrDefault(a => a.AcquisitionPointId == definition.AcquisitionPointId);
                        if (acquisitionInformation != null)
                        {
                            acquisitionInformation.Concentration = sampleNode.CorrectedGivenConc;
                        }
                    }
                }

                if (!skipTargetsModification && !string.IsNullOrEmpty(definition.AcquisitionPointId))
                {
                    foreach (var target in experiment.Targets.Where(t => t.AcquisitionPointId == definition.AcquisitionPointId))
                    {
                        target.TargetType = definition.TargetType;
                    }
                }
            }

            RemoveUnusedSamples(experiment);
            if (experimentController != null)
            {
                experimentController.ExperimentHasChanges = true;
            }
        }

        /// <summary>
        /// Gives a tube the sample of a sample node: the experiment's sample of that name, or a
        /// new one.
        /// </summary>
        private static void ImportSample(Experiment experiment, Tube tube, SampleNode sampleNode)
        {
            var name = (sampleNode.Name ?? string.Empty).Trim();
            var sample = name.Length == 0 ? null : experiment.Samples.FirstOrDefault(s => s.Name == name);
            if (sample == null)
            {
                sample = new Sample { Name = name };
                experiment.Samples.Add(sample);
            }

            sample.SampleType = sampleNode.ConvertedType;
            tube.Sample = sample;

            var colour = sampleNode.ConvertedColour;
            if (colour != null)
            {
                tube.Color = new RgbColor(colour[0], colour[1], colour[2]);
            }
        }

        /// <summary>
        /// Removes the samples no tube holds any more.
        /// </summary>
        private static void RemoveUnusedSamples(Experiment experiment)
        {
            var usedSamples = new HashSet<Sample>(experiment.Runs.SelectMany(r => r.Tubes).Where(t => t.Sample != null).Select(t => t.Sample));
            foreach (var sample in experiment.Samples.Where(s => !usedSamples.Contains(s)).ToList())
            {
                experiment.Samples.Remove(sample);
            }
        }
    }
}
