using System;
using System.Collections.Generic;
using System.IO;
using Device.ApplicationInterface.ExpectedInterfaces;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
using Device.Infrastructure.Interfaces;
using Device.VALRIFEN;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using VALRIFENCyclerSimulator;

namespace Device.VALRIFEN.Tests
{
    /// <summary>
    /// Builds the container as the program does (the driver's module fills it) with the simulated cycler
    /// registered over the module's serial port, and run profiles for the tests.
    /// </summary>
    internal static class CyclerFixture
    {
        /// <summary>
        /// Creates a container filled by <see cref="VALRIFENModule.Initialize"/>, whose serial port is the
        /// simulated cycler.
        /// </summary>
        /// <param name="cycler">The simulated cycler.</param>
        /// <returns>The container.</returns>
        public static IUnityContainer CreateContainer(SimulatedCycler cycler)
        {
            var container = new UnityContainer();

            // Registered by the bootstrapper and by the Dalsario.Device module in the program.
            container.RegisterInstance<ILoggerFacade>(new TextLogger(TextWriter.Null));
            container.RegisterType<IDeviceLogger, ListDeviceLogger>();

            new VALRIFENModule(container).Initialize();
            container.RegisterInstance<ISerialPort>(cycler);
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
        /// Creates a run profile on a 72-well rotor: an optional hold at 95 °C, then cycles of 95 °C and
        /// 60 °C with a fixed-gain acquisition at 60 °C on the given channel.
        /// </summary>
        /// <param name="cycles">The number of cycles.</param>
        /// <param name="emitterId">The emitter of the acquisition's channel.</param>
        /// <param name="detectorId">The detector of the acquisition's channel.</param>
        /// <param name="withHold">True to start with a hold.</param>
        /// <returns>The run profile.</returns>
        public static TranslatedRunProfile CreateRunProfile(int cycles, int emitterId, int detectorId, bool withHold)
        {
            var acquisition = new Acquisition
            {
                AcquisitionPointID = "Green",
                Name = "Green",
                Channel = new Channel { Name = "Green", EmitterId = emitterId, DetectorId = detectorId },
                GainSettings = new FixedGainSettings { GainMethod = GainMethod.Fixed, GainValue = 5 }
            };
            var anneal = new CycleStep { Temperature = 60, Duration = 1 };
            anneal.Acquisitions.Add(acquisition);
            var cycling = new Cycling { RepetitionCount = cycles };
            cycling.CycleSteps.Add(new CycleStep { Temperature = 95, Duration = 1 });
            cycling.CycleSteps.Add(anneal);

            var profile = new TranslatedRunProfile
            {
                Carrier = "Rotor-Gene 72",
                CarrierSize = 72,
                ReactionVolume = 25,
                AutogainTimepoint = AutogainTimepoint.FirstCyclingStep
            };
            if (withHold)
            {
                profile.RunPhases.Add(new Hold { Temperature = 95, Duration = 1 });
            }

            profile.RunPhases.Add(cycling);
            return profile;
        }

        /// <summary>
        /// A device logger that keeps its messages.
        /// </summary>
        public class ListDeviceLogger : IDeviceLogger
        {
            /// <summary>
            /// Gets the messages.
            /// </summary>
            public List<string> Messages { get; } = new List<string>();

            /// <inheritdoc />
            public string InstrumentScopeIdentifier { get; set; }

            /// <inheritdoc />
            public void Debug(string message)
            {
                this.Add("DEBUG", message);
            }

            /// <inheritdoc />
            public void Info(string message)
            {
                this.Add("INFO", message);
            }

            /// <inheritdoc />
            public void Warn(string message)
            {
                this.Add("WARN", message);
            }

            /// <inheritdoc />
            public void Error(string message)
            {
                this.Add("ERROR", message);
            }

            /// <inheritdoc />
            public void ErrorFormat(string format, params object[] args)
            {
                this.Add("ERROR", string.Format(format, args));
            }

            private void Add(string level, string message)
            {
                lock (this.Messages)
                {
                    this.Messages.Add(level + ": " + message);
                }
            }
        }
    }
}
