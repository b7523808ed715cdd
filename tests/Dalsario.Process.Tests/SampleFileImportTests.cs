namespace Dalsario.Process.Tests
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Practices.Unity;
    using Dalsario.ExternalInterfaces.Exceptions;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles;
    using Dalsario.ObjectModel.Experiment;
    using Xunit;

    /// <summary>
    /// Importing the samples of a sample file, and a whole run file, of the cycler's software.
    /// </summary>
    public class SampleFileImportTests
    {
        private const string SampleFile = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Experiment>
  <Samples>
    <Page Name=""Page 1"">
      <Sample ID=""1"" Name=""Standard 1"" Type=""Standard"" GivenConc=""1000"" Colour=""#FF0000"" />
      <Sample ID=""2"" Name=""Standard 2"" Type=""Standard"" GivenConc=""100"" />
      <Sample ID=""3"" Name=""Patient 7"" Type=""Unknown"" />
      <Sample ID=""4"" Name=""NTC"" Type=""NTC"" />
    </Page>
    <Page Name=""Page 2"">
      <Sample ID=""1"" Name=""Other"" Type=""Unknown"" />
    </Page>
  </Samples>
</Experiment>";

        [Fact]
        public void SampleFile_ImportedForAnAcquisition_NamesTheTubesAndGivesTheConcentrations()
        {
            var container = ProcessContainer.Create();
            var experiment = ExperimentFileTests.CreateFilledExperiment(container);
            var green = experiment.Targets.Single(t => t.Name == "HBV").AcquisitionPointId;

            using (var folder = new TempFolder())
            {
                var path = folder.File("samples.rex");
                File.WriteAllText(path, SampleFile);

                var importService = container.Resolve<ISmpFileImportService>();
                var smpFile = importService.LoadSmpFile(path);
                Assert.Equal(new[] { "Page 1", "Page 2" }, smpFile.Samples.Page.Select(p => p.Name));

                var definition = new SmpFileImportDefinition { AcquisitionPointId = green, AcquisitionPointName = "Green", TargetType = TargetType.Test };
                definition.SelectedPages.Add("page 1");
                importService.ImportSmpFileInformationIntoExperiment(smpFile, experiment, null, new List<SmpFileImportDefinition> { definition }, false);

                var tubes = experiment.Runs[0].Tubes;
                Assert.Equal(new[] { "Standard 1", "Standard 2", "Patient 7", "NTC" }, tubes.Take(4).Select(t => t.Sample.Name));
                Assert.Equal(new List<SampleType> { SampleType.QuantificationStandard, SampleType.QuantificationStandard, SampleType.TestSample, SampleType.NonTemplateControl }, tubes.Take(4).Select(t => t.Sample.SampleType).ToList());
                Assert.Equal(1000d, tubes[0].AcquisitionInformations.Single(a => a.AcquisitionPointId == green).Concentration);
                Assert.Equal(100d, tubes[1].AcquisitionInformations.Single(a => a.AcquisitionPointId == green).Concentration);
                Assert.Null(tubes[0].AcquisitionInformations.Single(a => a.AcquisitionPointId != green).Concentration);
                Assert.Equal(255, tubes[0].Color.Red);
                Assert.All(tubes.Where(t => t.Sample != null), t => Assert.Contains(t.Sample, experiment.Samples));
                Assert.DoesNotContain(experiment.Samples, s => s.Name == "Patient A");
            }
        }

        [Fact]
        public void RunFileOfTheCyclersSoftware_BecomesAFinishedExperimentWithItsProfileSamplesAndReadings()
        {
            const string RunFile = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Experiment>
  <Header Name=""Run 12"" Operator=""bob"" RotorType=""2"" ReactionVolume=""20"" />
  <Profile>
    <Hold Temperature=""95"" Duration=""600"" />
    <Cycling Repeats=""3""><Step Temperature=""95"" Duration=""10"" /><Step Temperature=""60"" Duration=""20"" Acquire=""Green"" /></Cycling>
  </Profile>
  <RawChannels>
    <RawChannel Name=""Green"" Phase=""Cycling"" Gain=""5"">
      <Tube ID=""1"" Values=""10;12;40"" />
      <Tube ID=""2"" Values=""11;11;12"" />
    </RawChannel>
  </RawChannels>
  <Samples><Page Name=""Page 1""><Sample ID=""1"" Name=""Patient 1"" Type=""Unknown"" /><Sample ID=""2"" Name=""NTC"" Type=""NTC"" /></Page></Samples>
</Experiment>";
            var container = ProcessContainer.Create();
            using (var folder = new TempFolder())
            {
                var path = folder.File("run12.rex");
                File.WriteAllText(path, RunFile);

                var experiment = container.Resolve<IRotorGeneImportService>().ImportRotorgeneFile(path);

                Assert.Equal("Run 12", experiment.ExperimentFileName);
                Assert.Equal(ExperimentStatus.RunFinished, experiment.ExperimentStatus);
                Assert.Equal(new[] { "Hold", "Cycling" }, experiment.RunProfile.RunPhases.Select(p => p.GetType().Name));
                var tubes = experiment.Runs[0].Tubes;
                Assert.Equal(new[] { "Patient 1", "NTC" }, tubes.Select(t => t.Sample.Name));
                Assert.Equal(SampleType.NonTemplateControl, tubes[1].Sample.SampleType);
                Assert.Equal(new[] { 10d, 12d, 40d }, tubes[0].AcquisitionInformations.Single().FluorescenceCurve.Data);
                Assert.Equal("Green", tubes[0].AcquisitionInformations.Single().Target.Name);
            }
        }

        [Fact]
        public void FileThatIsNoSampleFile_IsRefused()
        {
            var container = ProcessContainer.Create();
            using (var folder = new TempFolder())
            {
                var path = folder.File("broken.rex");
                File.WriteAllText(path, "this is no XML");

                Assert.Throws<RotorGeneImportServiceException>(() => container.Resolve<ISmpFileImportService>().LoadSmpFile(path));
            }
        }
    }
}
