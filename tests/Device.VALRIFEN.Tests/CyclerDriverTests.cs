using System;
using System.Collections.Generic;
using System.Threading;
using Device.ApplicationInterface.Events;
using Device.ApplicationInterface.VALRIFEN;
using Device.Infrastructure.Interfaces;
using Device.Infrastructure.ObjectModel;
using Device.VALRIFEN.Events;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.ObjectModel;
using Microsoft.Practices.Unity;
using VALRIFENCyclerSimulator;
using Xunit;

namespace Device.VALRIFEN.Tests
{
    /// <summary>
    /// The driver, resolved as the program resolves it, against the simulated cycler.
    /// </summary>
    public class CyclerDriverTests
    {
        [Fact]
        public void ConnectReadsSerialNumberAndTemperature()
        {
            var cycler = CyclerFixture.CreateCycler();
            var connection = CyclerFixture.CreateContainer(cycler).Resolve<ICyclerConnection>();

            Assert.True(connection.Open("COM3"));
            string serialNumber = connection.DeviceInfo.SerialNumber;
            RotorGeneMachineStatus status = connection.GetMachineStatus();
            connection.Close();

            Assert.Equal("041234", serialNumber);
            Assert.True(status.IsAlive);
            Assert.Equal(25.0, status.ChamberTemperature, 2);
            Assert.Equal(25.0, status.AmbientTemperature, 1);
        }

        [Fact]
        public void ShortRunGivesFluorescenceForEachAcquisition()
        {
            var cycler = CyclerFixture.CreateCycler();
            var controller = CyclerFixture.CreateContainer(cycler).Resolve<IDeviceController>();
            var data = new List<FluorescenceDataAcquiredEventArgs>();
            var finished = new ManualResetEventSlim();
            RunFinishedType result = RunFinishedType.Aborted;
            controller.FluorescenceDataAcquired += (sender, e) => { lock (data) { data.Add(e); } };
            controller.RunFinished += (sender, e) => { result = e.RunFinishedType; finished.Set(); };

            controller.ConnectToCyclerOnPort("COM3");
            Assert.True(controller.CyclerConnected);
            controller.ExecuteRunProfile(CyclerFixture.CreateRunProfile(2, 1, 1, true));

            Assert.True(finished.Wait(TimeSpan.FromSeconds(60)));

            // The steps publish their fluorescence asynchronously.
            SpinWait.SpinUntil(() => { lock (data) { return data.Count >= 2; } }, TimeSpan.FromSeconds(5));
            controller.Disconnect();
            Assert.Equal(RunFinishedType.Completed, result);
            Assert.Equal(2, data.Count);
            Assert.All(data, e => Assert.Equal(72, e.FluorescenceData.Length));
            Assert.All(data, e => Assert.All(e.FluorescenceData, value => Assert.InRange(value, 0.1, 100.0)));
            Assert.Equal(60.0, cycler.SetPoint, 1);
            Assert.False(cycler.RotorSpinning);
        }

        [Fact]
        public void CorruptFixedFrameIsReportedAsCommandError()
        {
            var cycler = CyclerFixture.CreateCycler();
            var connection = CyclerFixture.CreateContainer(cycler).Resolve<ICyclerConnection>();
            var errors = new List<VALRIFENConnectionErrorEventArgs>();
            connection.VALRIFENConnectionErrorEvent += (sender, e) => errors.Add(e);
            cycler.NextFault = SimulatedFault.CorruptFixedFrame;

            Assert.False(connection.Open("COM3"));

            var command = Assert.IsAssignableFrom<ICyclerCommand>(Assert.Single(errors).ErrorObject);
            Assert.True((command.CommandErrors & CommandErrors.FixedEndByteMissing) != 0);
        }

        [Fact]
        public void CorruptChecksumEndsTheRunWithCommunicationError()
        {
            var cycler = CyclerFixture.CreateCycler();
            var controller = CyclerFixture.CreateContainer(cycler).Resolve<IDeviceController>();
            var errors = new List<ErrorOccurredEventArgs>();
            var finished = new ManualResetEventSlim();
            RunFinishedType result = RunFinishedType.Completed;
            controller.ErrorOccurrenceOrRecovery += (sender, e) => errors.Add(e);
            controller.RunFinished += (sender, e) => { result = e.RunFinishedType; finished.Set(); };
            controller.ConnectToCyclerOnPort("COM3");
            cycler.NextFault = SimulatedFault.CorruptChecksum;

            controller.ExecuteRunProfile(CyclerFixture.CreateRunProfile(1, 1, 1, false));

            Assert.True(finished.Wait(TimeSpan.FromSeconds(60)));
            controller.Disconnect();
            Assert.Equal(RunFinishedType.Error, result);
            Assert.Contains(errors, e => e.ErrorId == ErrorId.CommunicationError && e.ErrorSeverity == ErrorSeverity.RunFatal);
        }

        [Fact]
        public void RunProfileWithChannelTheCyclerLacksIsRefused()
        {
            var cycler = CyclerFixture.CreateCycler();
            cycler.OpticsConfigurationKey = 2;
            var controller = CyclerFixture.CreateContainer(cycler).Resolve<IDeviceController>();
            controller.ConnectToCyclerOnPort("COM3");

            bool sixthChannel = controller.IsRunProfileCompatible(CyclerFixture.CreateRunProfile(1, 6, 6, false));
            bool firstChannel = controller.IsRunProfileCompatible(CyclerFixture.CreateRunProfile(1, 1, 1, false));
            controller.Disconnect();

            Assert.False(sixthChannel);
            Assert.True(firstChannel);
        }
    }
}
