using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Dalsario.Device;
using Dalsario.Device.Resources;
using Dalsario.Device.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.AuditTrail;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.ObjectModel.Kits;
using Device.ApplicationInterface.ExpectedInterfaces;
using Device.ApplicationInterface.IO;
using Device.Infrastructure.Interfaces;
using Device.Infrastructure.IO;
using Device.VALRIFEN;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.MitavikAuth.Model;
using VALRIFENCyclerSimulator;

namespace Dalsario.Device.Tests
{
    /// <summary>
    /// Builds the container as the program does (VALRIFENModule and DeviceModule fill it), with the simulated
    /// cycler as the serial port, a port list of the test's own, and the services of the other modules that
    /// the cycler manager calls, as small doubles; and experiments to run.
    /// </summary>
    internal static class DeviceFixture
    {
        /// <summary>
        /// Creates a container filled by <see cref="VALRIFENModule.Initialize"/> and
        /// <see cref="DeviceModule.Initialize"/>.
        /// </summary>
        /// <param name="cycler">The simulated cycler, at the far end of every serial port.</param>
        /// <param name="ports">The serial ports of the machine.</param>
        /// <param name="auditTrail">The audit trail the cycler manager writes to.</param>
        /// <returns>The container.</returns>
        public static IUnityContainer CreateContainer(SimulatedCycler cycler, TestPortScanner ports, AuditTrailLogger auditTrail)
        {
            var container = new UnityContainer();
            var logger = new NullLogger();

            // Registered by the bootstrapper and the other modules in the program.
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<ILoggerFacade>(new TextLogger(TextWriter.Null));
            container.RegisterInstance<IRalsatraLoggerFacade>(logger);
            container.RegisterInstance<ISessionController>(new SignedInSession("alice"));
            container.RegisterInstance<ICyclerRegistrationService>(new CyclerRegistrations());
            container.RegisterInstance<IAuditTrailLogger>(auditTrail);
            container.RegisterInstance<ISystemAuditTrailService>(new SystemAuditTrail());
            container.RegisterInstance<ISerialPortScanner>(ports);

            new VALRIFENModule(container).Initialize();
            container.RegisterInstance<ISerialPort>(cycler);
            if (Type.GetType("System.Windows.Controls.UserControl, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") != null)
            {
                new DeviceModule(container, logger).Initialize();
            }
            else
            {
                // Under Mono (no WPF) DeviceModule.Initialize cannot even be compiled by the JIT, since it
                // registers the cycler preview's view (a UserControl); these are its other lines.
                container.RegisterType<IDeviceLogger, DeviceLoggerAdapter>();
                container.RegisterType<ICyclerManager, CyclerManager>(new ContainerControlledLifetimeManager());
                container.Resolve<ICyclerManager>();
                container.RegisterType<IRunController, RunController>();
                container.RegisterType<IRGQAdapter, VALRIFENRunProfileTranslation>();
                container.RegisterType<IGetRotorSizeService, GetRotorSizeService>();
            }

            return container;
        }

        /// <summary>
        /// Creates a simulated cycler that changes temperature quickly.
        /// </summary>
        /// <returns>The cycler.</returns>
        public static SimulatedCycler CreateCycler()
        {
            return new SimulatedCycler { HeatingRate = 200, CoolingRate = 200 };
        }

        /// <summary>
        /// Creates an experiment on a 72-well rotor whose run profile holds 95 °C, then cycles between 95 °C
        /// and 60 °C with a fixed-gain acquisition at 60 °C, and whose run has two tubes.
        /// </summary>
        /// <param name="cycles">The number of cycles.</param>
        /// <param name="emitter">The emitter of the acquisition's channel.</param>
        /// <param name="detector">The detector of the acquisition's channel.</param>
        /// <returns>The experiment.</returns>
        public static Experiment CreateExperiment(int cycles, Emitter emitter, Detector detector)
        {
            var acquisition = new Acquisition
            {
                Name = "Green",
                Channel = new Channel { Name = "Green", EmitterId = emitter, DetectorId = detector },
                GainSettings = new FixedGainSettings { GainValue = 5 }
            };
            var anneal = new CycleStep { Temperature = 60, Duration = 1 };
            anneal.Acquisitions.Add(acquisition);
            var cycling = new Cycling { RepetitionCount = cycles };
            cycling.CycleSteps.Add(new CycleStep { Temperature = 95, Duration = 1 });
            cycling.CycleSteps.Add(anneal);

            var experiment = new Experiment { ExperimentFileName = "short run" };
            experiment.RunProfile.Carrier = "Rotor-Gene 72";
            experiment.RunProfile.ReactionVolume = 25;
            experiment.RunProfile.RunPhases.Add(new Hold { Temperature = 95, Duration = 1 });
            experiment.RunProfile.RunPhases.Add(cycling);

            var run = new Run { Tubes = new ObservableCollection<Tube>() };
            for (int position = 1; position <= 2; position++)
            {
                var sample = new Sample { Name = "sample " + position, SampleType = SampleType.TestSample };
                experiment.Samples.Add(sample);
                var tube = new Tube { Position = position, Sample = sample };
                tube.AcquisitionInformations.Add(new AcquisitionInformation { Acquisition = acquisition });
                run.Tubes.Add(tube);
            }

            experiment.Runs.Add(run);
            return experiment;
        }

        /// <summary>
        /// Waits until a condition holds.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <returns>True if it held within 10 seconds.</returns>
        public static bool WaitFor(Func<bool> condition)
        {
            return SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(10));
        }

        /// <summary>
        /// The serial port scanner with the port names of the test instead of the machine's.
        /// </summary>
        public class TestPortScanner : SerialPortScanner
        {
            private readonly List<string> names = new List<string>();

            /// <summary>
            /// Plugs ports in and looks at the ports at once.
            /// </summary>
            /// <param name="names">The port names.</param>
            public void Plug(params string[] names)
            {
                lock (this.names)
                {
                    this.names.AddRange(names);
                }

                this.Scan();
            }

            /// <summary>
            /// Unplugs a port and looks at the ports at once.
            /// </summary>
            /// <param name="name">The port name.</param>
            public void Unplug(string name)
            {
                lock (this.names)
                {
                    this.names.Remove(name);
                }

                this.Scan();
            }

            /// <inheritdoc />
            protected override IEnumerable<string> GetPortNames()
            {
                lock (this.names)
                {
                    return this.names.ToArray();
                }
            }
        }

        /// <summary>
        /// The audit trail of user changes, kept in a list.
        /// </summary>
        public class AuditTrailLogger : IAuditTrailLogger
        {
            /// <summary>
            /// Gets the entries: user and message.
            /// </summary>
            public List<KeyValuePair<string, RalsatraMessage>> Entries { get; } = new List<KeyValuePair<string, RalsatraMessage>>();

            /// <inheritdoc />
            public void LogUserChanges(string userId, RalsatraMessage message)
            {
                lock (this.Entries)
                {
                    this.Entries.Add(new KeyValuePair<string, RalsatraMessage>(userId, message));
                }
            }

            /// <inheritdoc />
            public void LogSessionChanges(string userId, RalsatraMessage message)
            {
                this.LogUserChanges(userId, message);
            }
        }

        /// <summary>
        /// An experiment controller that only holds its experiment (all the run controller reads).
        /// </summary>
        public class ExperimentHolder : IExperimentController
        {
            public ExperimentHolder(Experiment experiment)
            {
                this.Experiment = experiment;
            }

            public Experiment Experiment { get; }

            public int UniqueId => 1;

            public IExperimentAuditTrailService ExperimentAuditTrailService => null;

            public IRunController RunController => null;

            public bool? ExperimentHasChanges { get; set; }

            public bool ExperimentWasImportedAndNeverSaved { get; set; }

            public bool WasNeverSaved => true;

            public AutoResetEvent SaveAutoResetEvent => null;

            public string SavePath => null;

            public Dictionary<Analysis, IAnalysisController> AnalysisAndControllers => null;

            public ObservableCollection<object> ObservedObjects => null;

            public Dictionary<object, ObservableCollection<string>> ObjectsWithIgnoredProperties => null;

            public void CreateEmptyExperiment() => throw new NotSupportedException();

            public void CreateExperimentFromFileSystem(string path, bool openExistingExperiment, ObservableCollection<RalsatraKitLot> selectedKits, bool createExperimentFromExperiment) => throw new NotSupportedException();

            public void CreateExperimentFromImport(Experiment importedExperiment, string path, string extension) => throw new NotSupportedException();

            public void CreateExperimentFromExperiment(Experiment experiment) => throw new NotSupportedException();

            public void SaveExperimentToFileSystem(string path) => throw new NotSupportedException();

            public void SaveExperimentAsTemplateToFileSystem(string path) => throw new NotSupportedException();

            public void AddAnalysisFromController(IAnalysisController analysisController) => throw new NotSupportedException();

            public void RemoveAnalysisFromExperiment(IAnalysisController analysisController) => throw new NotSupportedException();

            public void StartExperiment() => throw new NotSupportedException();

            public void StopExperiment() => throw new NotSupportedException();

            public void SetExperimentHasChanged(object sender, PropertyChangedEventArgs e) => throw new NotSupportedException();

            public void ExperimentCollectionHasChanged(object sender, NotifyCollectionChangedEventArgs e) => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }

        /// <summary>
        /// A session with a signed-in user (what the cycler manager reads of the session controller).
        /// </summary>
        private class SignedInSession : ISessionController
        {
            public SignedInSession(string userName)
            {
                this.CurrentSession = new Session(new UserInfo(userName, DateTime.Now, true), new ApplicationMode((int)ApplicationModes.Closed, "Closed"));
            }

            public Session CurrentSession { get; }

            public bool IsSessionActive => true;

            public bool IsSessionLocked => false;

            public AuthenticationResult StartNewSession(ApplicationMode applicationMode, string userName, PasswordWrapper password) => throw new NotSupportedException();

            public AuthenticationResult StartNewServiceUserSession(ApplicationMode applicationMode, string pin, string fileName) => throw new NotSupportedException();

            public AuthenticationResult UnlockSession(string userName, PasswordWrapper password) => throw new NotSupportedException();

            public void LockSession() => throw new NotSupportedException();

            public void EndSession() => throw new NotSupportedException();

            public void NotifyUserActivity()
            {
            }

            public bool CurrentUserHasPermission(string permission) => true;

            public void RaiseAuthenticationSuccessfulEvent()
            {
            }
        }

        /// <summary>
        /// The registered cyclers, in a list (none registered: the cycler is named by its serial number).
        /// </summary>
        private class CyclerRegistrations : ICyclerRegistrationService
        {
            private readonly List<CyclerRegistration> registrations = new List<CyclerRegistration>();

            public List<CyclerRegistration> GetRegisteredCyclers() => new List<CyclerRegistration>(this.registrations);

            public void SaveOrUpdate(CyclerRegistration cyclerRegistration) => this.registrations.Add(cyclerRegistration);

            public void Remove(CyclerRegistration cyclerRegistration) => this.registrations.Remove(cyclerRegistration);
        }

        /// <summary>
        /// The system audit trail, in a list.
        /// </summary>
        private class SystemAuditTrail : ISystemAuditTrailService
        {
            public List<RalsatraMessageBase> Messages { get; } = new List<RalsatraMessageBase>();

            public void LogMessage(SystemAuditTrailContext context, RalsatraMessageBase message)
            {
                lock (this.Messages)
                {
                    this.Messages.Add(message);
                }
            }
        }

        /// <summary>
        /// A logger that drops everything.
        /// </summary>
        private sealed class NullLogger : IRalsatraLoggerFacade
        {
            public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
            {
            }

            public void Log(RalsatraLogCategory category, Exception ex)
            {
            }

            public bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category) => false;

            public void RegisterLogSink(ILogSink sink, IList<RalsatraLogSinkConfiguration> logSinkConfigurations)
            {
            }

            public void UnregisterLogSink(ILogSink sink)
            {
            }
        }
    }
}
