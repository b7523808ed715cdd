using System;
using Microsoft.Practices.Unity;
using Dalsario.Configuration.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;
using Xunit;

namespace Dalsario.Configuration.Tests
{
    /// <summary>
    /// Custom channels stored through the channel controller, with their default gain.
    /// </summary>
    public class ChannelTests : IClassFixture<ConfigurationFixture>
    {
        private readonly ConfigurationFixture fixture;

        public ChannelTests(ConfigurationFixture fixture)
        {
            this.fixture = fixture;
            // As ConfigurationModule registers the channel controller.
            fixture.Container.RegisterType<ChannelController>(new ContainerControlledLifetimeManager());
            fixture.Container.RegisterType<IChannelController, ChannelController>();
        }

        [Fact]
        public void AnAddedCustomChannelIsListedWithItsDefaultGainUntilRemoved()
        {
            var controller = this.fixture.Container.Resolve<IChannelController>();
            var channel = new CustomChannel { Name = "Custom " + Guid.NewGuid().ToString("N").Substring(0, 8), EmitterId = Emitter.Wavelength680, DetectorId = Detector.Highpass712, DefaultGain = 7.5 };

            controller.AddCustomChannel(channel);
            CustomChannel stored = Assert.Single(controller.GetCustomChannels(), c => c.Name == channel.Name);
            double gain = this.fixture.Container.Resolve<IDefaultChannelGainService>().GetDefaultGainValue(stored);
            controller.RemoveCustomChannel(stored);

            Assert.True(stored.IsCustomChannel);
            Assert.Equal(7.5, gain);
            Assert.DoesNotContain(controller.GetCustomChannels(), c => c.Name == channel.Name);
        }
    }
}
