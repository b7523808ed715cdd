using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Dalsario.Device.Resources;
using Dalsario.Infrastructure.DataTypes;
using Dalsario.Infrastructure.Events.Instrument;
using Dalsario.Infrastructure.Events.Run;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Events;
using VALRIFENCyclerSimulator;
using Xunit;

namespace Dalsario.Device.Tests
{
    /// <summary>
    /// The cycler manager and the run controller, resolved as the program resolves them, against the
    /// simulated cycler.
    /// </summary>
    public class CyclerManagerTests : IDisposable
    {
        private readonly DeviceFixture.TestPortScanner ports = new DeviceFixture.TestPortScanner();
        private readonly DeviceFixture.AuditTrailLogger auditTrail = new DeviceFixture.AuditTrailLogger();
        private readonly List<CyclerStates> states = new List<CyclerStates>();
        private readonly SimulatedCycler cycler = DeviceFixture.CreateCycler();
        private readonly IUnityContainer container;
        private readonly IEventAggregator events;
        private readonly ICyclerManager cyclerManager;

        public CyclerManagerTests()
        {
            this.container = DeviceFixture.CreateContainer(this.cycler, this.ports, this.auditTrail);
            this.events = this.container.Resolve<IEventAggregator>();
            this.events.GetEvent<CyclerStateChangedEvent>().Subscribe(e => { lock (this.states) { this.states.Add(e.CyclerState); } }, true);
            this.cyclerManager = this.container.Resolve<ICyclerManager>();
            this.cyclerManager.Initialize();
        }

        public void Dispose()
        {
            this.ports.Unplug("COM3");
            this.ports.Dispose();
        }

        [Fact]
        public void CyclerOnAnAddedPortIsConnectedAndReported()
        {
            var changed = new List<string>();
            ((INotifyPropertyChanged)this.cyclerManager).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            this.ports.Plug("COM3");

            Assert.True(DeviceFixture.WaitFor(() => this.cyclerManager.CurrentCyclerState == CyclerStates.Ready));
            Assert.Contains(CyclerStates.Ready, this.states);
            Assert.Contains("SerialNumber", changed);
            Assert.Equal("041234", this.cyclerManager.CurrentDeviceController.DeviceInfo.SerialNumber);
            Assert.Equal("COM3", this.cyclerManager.CurrentDeviceController.SelectedPortName);
            var entry = Assert.Single(this.auditTrail.Entries);
            Assert.Equal("alice", entry.Key);
            Assert.Same(Messages.MessageKeys.CyclerConnected, entry.Value.MessageId);
        }

        [Fact]
        public void CyclerOnARemovedPortIsDisconnected()
        {
            this.ports.Plug("COM3");
            Assert.True(DeviceFixture.WaitFor(() => this.cyclerManager.CurrentCyclerState == CyclerStates.Ready));

            this.ports.Unplug("COM3");

            Assert.Null(this.cyclerManager.CurrentDeviceController);
            Assert.Equal(CyclerStates.Offline, this.cyclerManager.CurrentCyclerState);
            Assert.Equal(CyclerStates.Offline, this.states.Last());
        }

        [Fact]
        public void RunOfAnExperimentDeliversFluorescenceData()
        {
            this.ports.Plug("COM3");
            Assert.True(DeviceFixture.WaitFor(() => this.cyclerManager.CurrentCyclerState == CyclerStates.Ready));
            var experiment = DeviceFixture.CreateExperiment(2, Emitter.Wavelength470, Detector.Wavelength510);
            var runController = this.container.Resolve<IRunController>();
            var data = new List<FluorescenceDataAcquiredEventArgs>();
            var temperatures = new List<TemperatureInfoChangedEventArgs>();
            var started = new List<int>();
            var finished = new ManualResetEventSlim();
            RunFinishedAppLayerEventArgs result = null;
            this.events.GetEvent<FluorescenceDataAcquiredEvent>().Subscribe(e => { lock (data) { data.Add(e); } }, true);
            this.events.GetEvent<TemperatureInfoChangedEvent>().Subscribe(e => { lock (temperatures) { temperatures.Add(e); } }, true);
            this.events.GetEvent<RunStartedEvent>().Subscribe(started.Add, true);
            this.events.GetEvent<RunFinishedEvent>().Subscribe(e => { result = e; finished.Set(); }, true);

            runController.StartExperiment(new DeviceFixture.ExperimentHolder(experiment), null);

            Assert.True(finished.Wait(TimeSpan.FromSeconds(60)));
            // The steps publish their fluorescence asynchronously.
            DeviceFixture.WaitFor(() => { lock (data) { return data.Count >= 2; } });
            Assert.Equal(new[] { runController.UniqueId }, started);
            Assert.Equal(runController.UniqueId, result.RunControllerUniqueId);
            Assert.Equal(RunFinishedTypeAppLayer.Completed, result.RunFinishedType);
            Assert.Equal(2, data.Count);
            string acquisitionId = experiment.RunProfile.RunPhases.OfType<ObjectModel.Experiment.Run.Cycling>().Single().CycleSteps[1].Acquisitions[0].AcquisitionPointID;
            Assert.All(data, e => Assert.Equal(acquisitionId, e.AcquisitionPointId));
            Assert.All(data, e => Assert.Equal(72, e.FluorescenceData.Length));
            Assert.NotEmpty(temperatures);
        }

        [Fact]
        public void ErrorOfARunIsClearedWhenTheUserConfirmsIt()
        {
            this.ports.Plug("COM3");
            Assert.True(DeviceFixture.WaitFor(() => this.cyclerManager.CurrentCyclerState == CyclerStates.Ready));
            var experiment = DeviceFixture.CreateExperiment(1, Emitter.Wavelength470, Detector.Wavelength510);
            var finished = new ManualResetEventSlim();
            this.events.GetEvent<RunFinishedEvent>().Subscribe(e => finished.Set(), true);
            this.cycler.NextFault = SimulatedFault.CorruptChecksum;

            this.container.Resolve<IRunController>().StartExperiment(new DeviceFixture.ExperimentHolder(experiment), null);

            Assert.True(finished.Wait(TimeSpan.FromSeconds(60)));
            Assert.Equal(CyclerStates.Error, this.cyclerManager.CurrentCyclerState & CyclerStates.Error);
            this.events.GetEvent<CyclerErrorConfirmed>().Publish(EmptyEventArgument.Empty);
            Assert.Equal(CyclerStates.None, this.cyclerManager.CurrentCyclerState & CyclerStates.Error);
            Assert.Equal(CyclerStates.None, this.states.Last() & CyclerStates.Error);
        }

        [Fact]
        public void RunProfileTheCyclerCannotRunIsRefused()
        {
            this.ports.Plug("COM3");
            Assert.True(DeviceFixture.WaitFor(() => this.cyclerManager.CurrentCyclerState == CyclerStates.Ready));
            var experiment = DeviceFixture.CreateExperiment(1, Emitter.Wavelength680, Detector.Highpass712);
            var runController = this.container.Resolve<IRunController>();
            var started = new List<int>();
            this.events.GetEvent<RunStartedEvent>().Subscribe(started.Add, true);

            bool compatible = this.cyclerManager.RunProfileCompatible(experiment.RunProfile, experiment.Runs[0].Tubes);

            Assert.False(compatible);
            Assert.Throws<InvalidOperationException>(() => runController.StartExperiment(new DeviceFixture.ExperimentHolder(experiment), null));
            Assert.Empty(started);
        }
    }
}
