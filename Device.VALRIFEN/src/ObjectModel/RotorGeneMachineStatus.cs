namespace Device.VALRIFEN.ObjectModel
{
    using System;
    using System.Globalization;

    using Device.ApplicationInterface.ExpectedInterfaces;
    using Device.VALRIFEN.Steps;

    /// <summary>
    /// One status report of the cycler: the primary and secondary status words and the two temperatures
    /// read by a pulse check, decoded into flags.
    /// </summary>
    public class RotorGeneMachineStatus : IRotorGeneMachineStatus
    {
        /// <summary>
        /// Primary status bit: the cycler controls the chamber temperature.
        /// </summary>
        public const ushort DoingTemperatureControlFlag = 0x0001;

        /// <summary>
        /// Primary status bit: the readings of the last acquisition can be fetched.
        /// </summary>
        public const ushort LastAcquisitionReadyFlag = 0x0002;

        /// <summary>
        /// Primary status bit: the rotor spins.
        /// </summary>
        public const ushort RotorSpinningFlag = 0x0004;

        /// <summary>
        /// Primary status bit: the lid is open.
        /// </summary>
        public const ushort LidOpenFlag = 0x0008;

        /// <summary>
        /// Primary status bit: the controller was reset by its watchdog (cleared with the Reset flag).
        /// </summary>
        public const ushort WatchdogResetFlag = 0x0010;

        /// <summary>
        /// Primary status bit: the cooling flap is open.
        /// </summary>
        public const ushort CoolingFlapOpenFlag = 0x0020;

        /// <summary>
        /// Primary status bit: the thermistor circuit is open.
        /// </summary>
        public const ushort ThermistorOpenCircuitFlag = 0x0040;

        /// <summary>
        /// Primary status bit: the chamber air went above 140 °C.
        /// </summary>
        public const ushort AirTemperatureOver140Flag = 0x0080;

        /// <summary>
        /// Primary status bit: the heater FET went above 70 °C.
        /// </summary>
        public const ushort FETTemperatureOver70Flag = 0x0100;

        /// <summary>
        /// Primary status bit: the rotor stalled.
        /// </summary>
        public const ushort RotorStallFlag = 0x0200;

        /// <summary>
        /// Secondary status bit: the source motor is jammed.
        /// </summary>
        public const ushort SourceMotorJammedFlag = 0x0001;

        /// <summary>
        /// Secondary status bit: the detector motor is jammed.
        /// </summary>
        public const ushort DetectorMotorJammedFlag = 0x0002;

        /// <summary>
        /// Initializes a new instance of the <see cref="RotorGeneMachineStatus"/> class.
        /// </summary>
        /// <param name="primaryStatus">The primary status word.</param>
        /// <param name="secondaryStatus">The secondary status word.</param>
        /// <param name="chamberTemperature">The chamber temperature in °C.</param>
        /// <param name="ambientTemperature">The ambient temperature in °C.</param>
        /// <param name="commsError">True if a status command was not answered correctly.</param>
        /// <param name="currentStep">The step being run when the status was read; null if none.</param>
        public RotorGeneMachineStatus(ushort primaryStatus, ushort secondaryStatus, double chamberTemperature, double ambientTemperature, bool commsError, Step currentStep)
        {
            this.PrimaryStatus = primaryStatus;
            this.SecondaryStatus = secondaryStatus;
            this.ChamberTemperature = chamberTemperature;
            this.AmbientTemperature = ambientTemperature;
            this.CommsError = commsError;
            this.CurrentStep = currentStep;
            this.Timestamp = DateTime.Now;
        }

        /// <summary>
        /// Gets the primary status word.
        /// </summary>
        public ushort PrimaryStatus { get; private set; }

        /// <summary>
        /// Gets the secondary status word.
        /// </summary>
        public ushort SecondaryStatus { get; private set; }

        /// <inheritdoc />
        public Step CurrentStep { get; set; }

        /// <inheritdoc />
        public bool IsAlive
        {
            get { return !this.CommsError; }
        }

        /// <inheritdoc />
        public double ChamberTemperature { get; private set; }

        /// <inheritdoc />
        public double AmbientTemperature { get; private set; }

        /// <inheritdoc />
        public bool CommsError { get; private set; }

        /// <inheritdoc />
        public bool DetectorMotorJammed
        {
            get { return (this.SecondaryStatus & DetectorMotorJammedFlag) != 0; }
        }

        /// <inheritdoc />
        public bool RotorStalledOrStopped
        {
            get { return (this.PrimaryStatus & RotorStallFlag) != 0 || !this.RotorSpinning; }
        }

        /// <inheritdoc />
        public bool SourceMotorJammed
        {
            get { return (this.SecondaryStatus & SourceMotorJammedFlag) != 0; }
        }

        /// <inheritdoc />
        public bool AirTemperatureOver140
        {
            get { return (this.PrimaryStatus & AirTemperatureOver140Flag) != 0; }
        }

        /// <inheritdoc />
        public bool FETTemperatureOver70
        {
            get { return (this.PrimaryStatus & FETTemperatureOver70Flag) != 0; }
        }

        /// <inheritdoc />
        public bool ThermistorOpenCircuit
        {
            get { return (this.PrimaryStatus & ThermistorOpenCircuitFlag) != 0; }
        }

        /// <inheritdoc />
        public bool DoingTemperatureControl
        {
            get { return (this.PrimaryStatus & DoingTemperatureControlFlag) != 0; }
        }

        /// <inheritdoc />
        public bool LastAcquisitionReady
        {
            get { return (this.PrimaryStatus & LastAcquisitionReadyFlag) != 0; }
        }

        /// <inheritdoc />
        public bool RotorSpinning
        {
            get { return (this.PrimaryStatus & RotorSpinningFlag) != 0; }
        }

        /// <inheritdoc />
        public bool TemperatureReady { get; set; }

        /// <inheritdoc />
        public bool LidOpen
        {
            get { return (this.PrimaryStatus & LidOpenFlag) != 0; }
        }

        /// <inheritdoc />
        public bool WatchdogReset
        {
            get { return (this.PrimaryStatus & WatchdogResetFlag) != 0; }
        }

        /// <inheritdoc />
        public bool CoolingFlapOpen
        {
            get { return (this.PrimaryStatus & CoolingFlapOpenFlag) != 0; }
        }

        /// <inheritdoc />
        public DateTime Timestamp { get; private set; }

        /// <inheritdoc />
        public void Log(IDeviceLogger logger)
        {
            if (logger == null)
            {
                return;
            }

            logger.Debug(string.Format(
                CultureInfo.InvariantCulture,
                "Machine status: primary 0x{0:X4}, secondary 0x{1:X4}, chamber {2:F2} °C, ambient {3:F1} °C, comms error {4}.",
                this.PrimaryStatus,
                this.SecondaryStatus,
                this.ChamberTemperature,
                this.AmbientTemperature,
                this.CommsError));
        }
    }
}
