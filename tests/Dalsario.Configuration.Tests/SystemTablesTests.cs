using System.Linq;
using Microsoft.Practices.Unity;
using Dalsario.Configuration.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Types;
using Xunit;

namespace Dalsario.Configuration.Tests
{
    /// <summary>
    /// The persistence initialisation fills a new database with the system channels and carriers
    /// the code names, which the channel controller and the carrier controller then give.
    /// </summary>
    public class SystemTablesTests : IClassFixture<ConfigurationFixture>
    {
        private readonly ConfigurationFixture fixture;

        public SystemTablesTests(ConfigurationFixture fixture)
        {
            this.fixture = fixture;
            // As ConfigurationModule registers the channel controller.
            fixture.Container.RegisterType<ChannelController>(new ContainerControlledLifetimeManager());
            fixture.Container.RegisterType<IChannelController, ChannelController>();
        }

        [Fact]
        public void TheSystemChannelsAndCarriersTheCodeNamesAreStored()
        {
            var channels = this.fixture.Container.Resolve<IChannelController>().GetSystemChannels();
            var carriers = this.fixture.Container.Resolve<ICarrierInformationController>().GetCarrierInformations();

            Assert.Contains(channels, c => c.Name == "Green" && c.EmitterId == Emitter.Wavelength470 && c.DetectorId == Detector.Wavelength510);
            Assert.Contains(channels, c => c.Name == "HRM" && c.EmitterId == Emitter.Wavelength460 && c.DetectorId == Detector.Wavelength510);
            Assert.Equal(
                new[] { KnownRotorTypes.Rotor36_1ML, KnownRotorTypes.Rotor72_015ML, KnownRotorTypes.Rotor72_2ML, KnownRotorTypes.Rotor100_2ML },
                carriers.Select(c => c.Name).ToArray());
            Assert.All(carriers, c => Assert.InRange(c.DefaultReactionVolume, c.MinValidReactionVolume, c.MaxValidReactionVolume));
            Assert.Equal(36, carriers[0].TotalNumberOfTubes);
        }
    }
}
