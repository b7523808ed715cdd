using System.Linq;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
using Device.VALRIFEN.Services;
using Device.VALRIFEN.Steps;
using Xunit;

namespace Device.VALRIFEN.Tests
{
    /// <summary>
    /// The translation of a run profile into the driver's steps.
    /// </summary>
    public class RunProfileFactoryTests
    {
        [Fact]
        public void MeltWhoseRangeIsNoMultipleOfTheDeltaEndsOneDeltaPastTheEndTemperature()
        {
            var profile = new TranslatedRunProfile { Carrier = "Rotor-Gene 72", CarrierSize = 72, ReactionVolume = 25, AutogainTimepoint = AutogainTimepoint.FirstCyclingStep };
            profile.RunPhases.Add(new Melt { MeltType = MeltType.PreRun, StartTemperature = 60, EndTemperature = 65.5, TemperatureDelta = 1, HoldFor = 10 });

            var steps = new VALRIFENRunProfileFactory().TranslateRunProfile(profile, null);

            var melt = Assert.Single(steps.OfType<MeltStep>());
            Assert.Equal(66, melt.TemperatureSteps.Max(s => s.TargetTemperature), 6);
        }
    }
}
