namespace Dalsario.Process.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Dalsario.Device.Tests;
    using Dalsario.Infrastructure.DataTypes;
    using Dalsario.Infrastructure.Events.Instrument;
    using Dalsario.Infrastructure.Events.Run;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.ApplicationSettings;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Controller;
    using Dalsario.Process.Services;
    using Xunit;

    /// <summary>
    /// A run of an experiment, started by its experiment controller on the simulated cycler.
    /// </summary>
    public class RunTests
    {
        [Fact]
        public void RunOnTheCycler_LeavesItsFluorescenceDataInTheExperimentsTubes()
        {
            var ports = new DeviceFixture.TestPortScanner();
            // The tube colours and the settings are registered by ControllerContainer; the system helper is registered
            // in the program by ProcessModule as SystemHelper, which calls kernel32 (not there under Mono).
            var container = ControllerContainer.Create(ports);
            container.RegisterInstance<ISystemHelper>(new AwakeSystem());
            try
            {
                var cyclerManager = container.Resolve<ICyclerManager>();
                cyclerManager.Initialize();
                ports.Plug("COM3");
                Assert.True(DeviceFixture.WaitFor(() => cyclerManager.CurrentCyclerState == CyclerStates.Ready));

                // A new experiment whose run profile is built as the user builds it: phases, then an acquisition.
                var controller = container.Resolve<ExperimentController>();
                controller.CreateEmptyExperiment();
                var experiment = controller.Experiment;

                // The rotor, which the empty experiment takes from the carriers in the database (not filled here).
                experiment.RunProfile.Carrier = "Rotor-Gene 72";
                experiment.RunProfile.ReactionVolume = 25;
                var anneal = new CycleStep { Temperature = 60, Duration = 1 };
                var cycling = new Cycling { RepetitionCount = 2 };
                cycling.CycleSteps.Add(new CycleStep { Temperature = 95, Duration = 1 });
                cycling.CycleSteps.Add(anneal);
                experiment.RunProfile.RunPhases.Add(new Hold { Temperature = 95, Duration = 1 });
                experiment.RunProfile.RunPhases.Add(cycling);
                var acquisition = new Acquisition
                {
                    Name = "Green",
                    Channel = new Channel { Name = "Green", EmitterId = Emitter.Wavelength470, DetectorId = Detector.Wavelength510 },
                    GainSettings = new FixedGainSettings { GainValue = 5 }
                };
                anneal.Acquisitions.Add(acquisition);
                var tubes = experiment.Runs[0].Tubes;
                Assert.All(tubes, t => Assert.Single(t.AcquisitionInformations));

                var events = container.Resolve<IEventAggregator>();
                var finished = new ManualResetEventSlim();
                events.GetEvent<RunFinishedEvent>().Subscribe(e => finished.Set(), true);
                bool wpf = Type.GetType("System.Windows.Data.IValueConverter, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") != null;
                if (wpf)
                {
                    controller.StartExperiment();
                }
                else
                {
                    // Under Mono the controller's OnRunStarted and OnRunFinished cannot run: they write the run's
                    // status to the audit trail through a WPF value converter. So the run is started as
                    // StartExperiment starts it, without those two: the controller's recording of the fluorescence
                    // is subscribed, and a run controller runs the controller's experiment.
                    var record = (Action<FluorescenceDataAcquiredEventArgs>)Delegate.CreateDelegate(typeof(Action<FluorescenceDataAcquiredEventArgs>), controller, "OnFluorescenceDataAcquired");
                    events.GetEvent<FluorescenceDataAcquiredEvent>().Subscribe(record);
                    container.Resolve<IRunController>().StartExperiment(controller, controller.ExperimentAuditTrailService);
                }

                Assert.True(finished.Wait(TimeSpan.FromSeconds(60)));
                // The steps publish their fluorescence asynchronously.
                DeviceFixture.WaitFor(() => tubes.All(t => t.AcquisitionInformations[0].FluorescenceCurve.Data.Count >= 2));
                if (wpf)
                {
                    Assert.True(DeviceFixture.WaitFor(() => experiment.ExperimentStatus == ExperimentStatus.RunFinished));
                    Assert.True(experiment.Runs[0].IsRunFinished);
                    Assert.Equal("041234", experiment.Runs[0].Cycler.SerialNumber);
                }

                Assert.Equal(72, tubes.Count);
                Assert.All(tubes, t => Assert.Same(acquisition, t.AcquisitionInformations[0].Acquisition));
                Assert.All(tubes, t => Assert.Equal(2, t.AcquisitionInformations[0].FluorescenceCurve.Data.Count));
                Assert.Equal(2, experiment.Runs[0].AcquisitionTimeStamps[acquisition.AcquisitionPointID].Count);
            }
            finally
            {
                ports.Unplug("COM3");
                ports.Dispose();
            }
        }

        private class AwakeSystem : ISystemHelper
        {
            public void EnableSystemSleep()
            {
            }

            public void DisableSystemSleep()
            {
            }
        }
    }
}
