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
    /// Importing the samples of a sample file of the cycler's software into an experiment.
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
