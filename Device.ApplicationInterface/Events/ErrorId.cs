namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Identifies an error reported by the device controller.
    /// </summary>
    public enum ErrorId
    {
        /// <summary>
        /// An error without a more specific id.
        /// </summary>
        GeneralError = 0,

        /// <summary>
        /// The cycler reported more errors than allowed; the run must be stopped.
        /// </summary>
        MachineErrorLimitExceeded,

        /// <summary>
        /// Too many errors were reported by the cycler.
        /// </summary>
        TooManyMachineErrors,

        /// <summary>
        /// The temperature was not reached within the expected time span (warning).
        /// </summary>
        TemperatureOutOfTimeSpanWarning,

        /// <summary>
        /// The temperature was not reached within the expected time span (error).
        /// </summary>
        TemperatureOutOfTimeSpanError,

        /// <summary>
        /// A thermistor circuit is open.
        /// </summary>
        ThermistorOpenError,

        /// <summary>
        /// The rotor stalled.
        /// </summary>
        RotorStalledError,

        /// <summary>
        /// The rotor speed could not be set.
        /// </summary>
        SetRotorSpeedFailedError,

        /// <summary>
        /// The FET temperature is over 70 °C.
        /// </summary>
        FETTemperatureOver70Error,

        /// <summary>
        /// The chamber temperature is over 140 °C.
        /// </summary>
        ChamberTemperatureOver140Error,

        /// <summary>
        /// The serial port of the cycler is not available.
        /// </summary>
        ConnectionPortNotAvailable,

        /// <summary>
        /// The connected device is not a compatible cycler.
        /// </summary>
        UncompatibleDevicedetected,

        /// <summary>
        /// The cycler was unplugged during a run.
        /// </summary>
        MachineUnpluggedDuringRun,

        /// <summary>
        /// The communication with the cycler failed.
        /// </summary>
        CommunicationError,

        /// <summary>
        /// The detector motor is jammed.
        /// </summary>
        DetectorMotorJamError,

        /// <summary>
        /// The source motor is jammed.
        /// </summary>
        SourceMotorJamError,

        /// <summary>
        /// The chamber lid was opened during a run.
        /// </summary>
        ChamberLidOpenDuringRun,

        /// <summary>
        /// The cycler could not be initialized.
        /// </summary>
        InitializationError,

        /// <summary>
        /// An exception that the device controller did not expect (the program reports it as
        /// <see cref="GeneralError"/>).
        /// </summary>
        UnexpectedExceptionType = GeneralError
    }
}
