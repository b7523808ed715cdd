namespace Dalsario.Process.Tests
{
    using System.IO;
    using System.Linq;
    using Microsoft.Practices.Unity;
    using Dalsario.ExternalInterfaces.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Exceptions;
    using Xunit;

    /// <summary>
    /// Creating an experiment, filling it, saving it and opening it again; templates.
    /// </summary>
    public class ExperimentFileTests
    {
        [Fact]
        public void NewExperiment_HasOneRunWithATubePerPositionOfTheRotor()
        {
            var container = ProcessContainer.Create();

            var experiment = container.Resolve<IEmptyExperimentCreatorService>().GetEmptyExperiment();

            Assert.Equal(ExperimentStatus.Created, experiment.ExperimentStatus);
            Assert.Single(experiment.Runs);
            Assert.Equal(72, experiment.Runs[0].Tubes.Count);
            Assert.Equal(Enumerable.Range(1, 72), experiment.Runs[0].Tubes.Select(t => t.Position));
            Assert.All(experiment.Runs[0].Tubes, t => Assert.Contains(t.Sample, experiment.Samples));
        }

        [Fact]
        public void SavedExperiment_OpensWithTheSameSamplesTargetsAndRunProfile()
        {
            var container = ProcessContainer.Create();
            var experiment = CreateFilledExperiment(container);

            using (var folder = new TempFolder())
            {
                var path = folder.File("run 1.rex");
                container.Resolve<ISaveExperimentService>().SaveExperimentToFileSystem(experiment, path, true);
                Assert.True(File.Exists(path));

                // As LoadExperimentService reads an experiment file.
                var serializationService = container.Resolve<IXmlSerializationService>();
                var document = serializationService.GetXmlFromFile(path);
                Assert.True(serializationService.IsSignatureValid(document));
                var result = serializationService.DeserializeFromXML<Experiment>(document);
                var opened = result.DeserializedObject;

                Assert.False(result.DeserializationInformation.InformationReplaced);
                Assert.Equal("Hepatitis panel", opened.Comment);
                Assert.Equal(72, opened.Runs[0].Tubes.Count);
                Assert.Equal(new[] { "Patient A", "Patient B", "NTC" }, opened.Runs[0].Tubes.Take(3).Select(t => t.Sample.Name));
                Assert.Equal(SampleType.NonTemplateControl, opened.Runs[0].Tubes[2].Sample.SampleType);
                Assert.Equal(new[] { "HBV", "IC" }, opened.Targets.Select(t => t.Name).OrderBy(n => n));
                Assert.Equal(new[] { "Hold", "Cycling" }, opened.RunProfile.RunPhases.Select(p => p.GetType().Name));

                // The tubes share the run profile's acquisitions and the experiment's targets again.
                var acquisitions = ((Cycling)opened.RunProfile.RunPhases[1]).CycleSteps.SelectMany(s => s.Acquisitions).ToList();
                var firstTube = opened.Runs[0].Tubes[0];
                Assert.All(firstTube.AcquisitionInformations, a => Assert.Contains(a.Acquisition, acquisitions));
                Assert.All(firstTube.AcquisitionInformations, a => Assert.Same(opened.Targets.Single(t => t.AcquisitionPointId == a.AcquisitionPointId), a.Target));
                Assert.Equal(new[] { 1.5, 2.5, 40.0 }, firstTube.AcquisitionInformations[0].FluorescenceCurve.Data);
            }
        }

        [Fact]
        public void SavingIntoAFolderThatNoLongerExists_IsRefusedWithTheMessageTheControllerShows()
        {
            var container = ProcessContainer.Create();
            var experiment = CreateFilledExperiment(container);

            using (var folder = new TempFolder())
            {
                var path = Path.Combine(folder.File("removed"), "run.rex");

                // ExperimentController catches this exception type to show the error dialog.
                var exception = Assert.Throws<DirectoryNoLongerExistsException>(
                    () => container.Resolve<ISaveExperimentService>().SaveExperimentToFileSystem(experiment, path, true));
                Assert.NotNull(exception.MessageWrapper);
                Assert.False(File.Exists(path));
            }
        }

        [Fact]
        public void ChangedExperimentFile_FailsTheSignatureCheck()
        {
            var container = ProcessContainer.Create();
            var experiment = CreateFilledExperiment(container);

            using (var folder = new TempFolder())
            {
                var path = folder.File("changed.rex");
                container.Resolve<ISaveExperimentService>().SaveExperimentToFileSystem(experiment, path, true);
                File.WriteAllText(path, File.ReadAllText(path).Replace("Patient A", "Patient Z"));

                var serializationService = container.Resolve<IXmlSerializationService>();
                Assert.False(serializationService.IsSignatureValid(serializationService.GetXmlFromFile(path)));
            }
        }

        [Fact]
        public void Template_KeepsTheSetUpButNotTheRunData_AndANewExperimentIsMadeFromIt()
        {
            var container = ProcessContainer.Create();
            var experiment = CreateFilledExperiment(container);
            experiment.ExperimentStatus = ExperimentStatus.RunFinished;

            using (var folder = new TempFolder())
            {
                var path = folder.File("panel.ret");
                // As SaveExperimentService.SaveExperimentAsTemplateToFileSystem writes it (that method
                // shows the WPF busy dialog, which Mono cannot load).
                var serializationService = container.Resolve<IXmlSerializationService>();
                serializationService.SerializeExperimentAsTemplate(experiment, path, true);

                // As LoadExperimentService opens a template for a new experiment.
                Assert.True(serializationService.IsSignatureValid(serializationService.GetXmlFromFile(path)));
                var template = serializationService.DeserializeFromXML<Experiment>(serializationService.GetXmlFromFile(path)).DeserializedObject;
                var created = serializationService.CreateExperimentFromExperiment(template);

                foreach (var fromTemplate in new[] { template, created })
                {
                    Assert.Equal(ExperimentStatus.Created, fromTemplate.ExperimentStatus);
                    Assert.Equal("Hepatitis panel", fromTemplate.Comment);
                    Assert.Equal(new[] { "Hold", "Cycling" }, fromTemplate.RunProfile.RunPhases.Select(p => p.GetType().Name));
                    Assert.Equal("Patient A", fromTemplate.Runs[0].Tubes[0].Sample.Name);
                    Assert.Equal(2, fromTemplate.Runs[0].Tubes[0].AcquisitionInformations.Count);
                    Assert.All(fromTemplate.Runs[0].Tubes.SelectMany(t => t.AcquisitionInformations), a => Assert.True(a.FluorescenceCurve == null || a.FluorescenceCurve.Data.Count == 0));
                }
            }
        }

        /// <summary>
        /// An experiment with a hold and a cycling phase acquiring two channels, two targets and
        /// three named samples, and some fluorescence in the first tube.
        /// </summary>
        internal static Experiment CreateFilledExperiment(IUnityContainer container)
        {
            var experiment = container.Resolve<IEmptyExperimentCreatorService>().GetEmptyExperiment();
            experiment.Comment = "Hepatitis panel";

            var cycling = new Cycling { RepetitionCount = 40 };
            var step = new CycleStep { Temperature = 60, Duration = 20 };
            cycling.CycleSteps.Add(step);
            experiment.RunProfile.RunPhases.Add(new Hold { Temperature = 95, Duration = 600 });
            experiment.RunProfile.RunPhases.Add(cycling);

            var tubesUpdateService = container.Resolve<ITubesUpdateService>();
            foreach (var channel in new[] { "Green", "Yellow" })
            {
                var acquisition = new Acquisition { Name = channel, Channel = new SystemChannel { Name = channel }, AcquisitionOrigin = AcquisitionOrigin.Cycling };
                step.Acquisitions.Add(acquisition);
                tubesUpdateService.CreateTargetAndAcqInfoForAcquisition(1, acquisition, experiment);
            }

            experiment.Targets[0].Name = "HBV";
            experiment.Targets[1].Name = "IC";
            experiment.Targets[1].TargetType = TargetType.IC;

            var names = new[] { "Patient A", "Patient B", "NTC" };
            for (int i = 0; i < names.Length; i++)
            {
                var sample = experiment.Runs[0].Tubes[i].Sample;
                sample.Name = names[i];
                sample.SampleType = i == 2 ? SampleType.NonTemplateControl : SampleType.TestSample;
            }

            foreach (var value in new[] { 1.5, 2.5, 40.0 })
            {
                experiment.Runs[0].Tubes[0].AcquisitionInformations[0].FluorescenceCurve.Data.Add(value);
            }

            return experiment;
        }
    }
}
