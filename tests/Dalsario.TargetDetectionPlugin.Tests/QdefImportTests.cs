namespace Dalsario.TargetDetectionPlugin.Tests
{
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;

    using Ralsatra.ApplicationFramework.DataExchange.Interfaces;
    using Ralsatra.ApplicationFramework.DataExchange.ObjectModel;
    using Ralsatra.ApplicationFramework.DataExchange.Services;

    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile;
    using Dalsario.TargetDetectionPlugin.Wizard.Services;

    using Xunit;

    /// <summary>
    /// A plate file (.qdef) read by the rack file service and mapped to the tubes of an experiment
    /// by the import service of the wizard.
    /// </summary>
    public class QdefImportTests
    {
        /// <summary>
        /// A plate with three positions (0, 1, 3), 25 µl each.
        /// </summary>
        private const string PlateXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<PlateFile>
  <Modifications>
    <Modification>
      <System>Extractor</System>
      <Software>Extraction</Software>
      <SoftwareVersion>2.1</SoftwareVersion>
      <SerialNumber>E-0042</SerialNumber>
      <Operator>jdoe</Operator>
      <TimeStamp>2026-12-01T09:30:00</TimeStamp>
    </Modification>
  </Modifications>
  <PhysicalLayout>
    <RalsatraMaterialNumber>9018903</RalsatraMaterialNumber>
    <LabwareType>Rotor</LabwareType>
  </PhysicalLayout>
  <PlateContent>
    <Positions>
      <Position><Index>0</Index><Content><ContentId>patient 1</ContentId><State>Valid</State><LiquidType>Human</LiquidType><Volume>25</Volume></Content></Position>
      <Position><Index>1</Index><Content><ContentId>patient 2</ContentId><State>Invalid</State><LiquidType>hbv</LiquidType><Volume>25</Volume></Content></Position>
      <Position><Index>3</Index><Content><ContentId>patient 4</ContentId><State>Neat</State><LiquidType>(none)</LiquidType><Volume>25</Volume></Content></Position>
    </Positions>
  </PlateContent>
  <ProcessHistory>
    <ProcessLog>
      <LogId>7</LogId>
      <Name>Extraction</Name>
      <MetaData><StartTime>2026-12-01T08:00:00</StartTime><EndTime>2026-12-01T09:00:00</EndTime></MetaData>
    </ProcessLog>
  </ProcessHistory>
</PlateFile>";

        [Fact]
        public void PositionsOfThePlateAreMappedToTheTubesOneBased()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qdef");
            File.WriteAllText(path, PlateXml);
            try
            {
                IRackFileService rackFileService = new RackFileService();
                PlateFile plate = rackFileService.LoadPlateFile(path);
                Assert.NotNull(plate);
                Assert.Equal("jdoe", plate.Modifications.Single().Operator);
                Assert.Equal("9018903", plate.PhysicalLayout.RalsatraMaterialNumber);
                Assert.Equal("Extraction", plate.ProcessHistory.Single().Name);

                // Four tubes; tube 3 (index 2) has no position on the plate.
                var tubes = new ObservableCollection<Tube>(Enumerable.Range(1, 4).Select(position => new Tube { Position = position }));
                var service = new ImportQdefFileService(null, null, null, null, null, null, null);
                var sampleDetails = new ObservableCollection<QIAgilitySampleDetails>();
                service.UpdateSampleDetails(tubes, plate, sampleDetails);

                Assert.Equal(new[] { 1, 2, 4 }, sampleDetails.Select(details => details.Tube.Position).ToArray());
                Assert.Equal(new[] { "patient 1", "patient 2", "patient 4" }, sampleDetails.Select(details => details.SampleName).ToArray());
                Assert.Equal(
                    new[] { UpstreamStatus.Valid, UpstreamStatus.Invalid, UpstreamStatus.Valid },
                    sampleDetails.Select(details => details.UpstreamStatus).ToArray());
                Assert.All(sampleDetails, details => Assert.Equal(SampleType.TestSample, details.SampleType));
                Assert.Equal(25.0, service.GetSelectedReactionVolume(plate));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AFileThatIsNoPlateFileGivesNoPlate()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qdef");
            File.WriteAllText(path, "<Experiment><Name>not a plate</Name></Experiment>");
            try
            {
                Assert.Null(new RackFileService().LoadPlateFile(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
