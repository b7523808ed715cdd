using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Enums
{
    /// <summary>
    /// The various RG commands
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "RV: Zero Value not required.")]
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification = "RV: For compatbility with older software it has to be byte.")]
    public enum RotorGeneCommand : byte
    {
        /// <summary>
        /// Source
        /// </summary>
        Source = (byte)0x01,
        /// <summary>
        /// Detector
        /// </summary>
        Detector,
        /// <summary>
        /// Gain
        /// </summary>
        Gain,
        /// <summary>
        /// Rotor Size
        /// </summary>
        RotorSize,
        /// <summary>
        /// Rotor Options
        /// </summary>
        RotorOptions,
        /// <summary>
        /// Setting of current temperature
        /// </summary>
        SetTemperature = (byte)0x22,
        /// <summary>
        /// Getting of the temperature with Heat pulses.
        /// </summary>
        GetTemperature = (byte)0x0F,
        /// <summary>
        /// Getting of the ambient temperature.
        /// </summary>
        GetAmbientTemperature = (byte)0x0F,
        /// <summary>
        /// Getting heat pulses
        /// </summary>
        GetHeatPulses = (byte)0x0F,
        /// <summary>
        /// Return of the current temperature with Heat Pulses
        /// </summary>
        GetHeatPulsesReturn = (byte)0x0D,
        /// <summary>
        /// Return of the current temperature with Heat Pulses
        /// </summary>
        GetTemperatureReturn = (byte)0x10,
        /// <summary>
        /// Return of the ambient temperature
        /// </summary>
        GetAmbientTemperatureReturn = (byte)0x0E,
        /// <summary>
        /// Starting acquisition
        /// </summary>
        AcquireStart = (byte)0x11,
        /// <summary>
        /// Acquiring the last acquisition
        /// </summary>
        GetLastAcquisition = (byte)0x12,
        /// <summary>
        /// Rotor call rotor value offset
        /// </summary>
        RotorCalibrate = (byte)0x13,
        /// <summary>
        /// Request information on machine status or version
        /// </summary>
        GetStatusOrVersion = (byte)0x1A,
        /// <summary>
        /// Information on the machine status
        /// </summary>
        GetStatusReturn = (byte)0x1B,
        /// <summary>
        /// Information on the machine status
        /// </summary>
        GetStatus2Return = (byte)0x1C,
        /// <summary>
        /// Information on the machine version
        /// </summary>
        GetVersionReturn = (byte)0x1D,
        /// <summary>
        /// The RG is not turning on its elements and has set its target temp.<br/>
        /// to 0, as a result the fans will stop running.<br/>
        /// See Also: TempControlOffNoCooldown
        /// </summary>
        TempControlOff = 0x23,
        /// <summary>
        /// Turns on the RG's IR lighting.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "LY: Original variables used in VALRIFEN SW.")]
        IRControlTurnOn = 0x24,
        /// <summary>
        /// Turns off the RG's IR lighting.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "LY: Original variables used in VALRIFEN SW.")]
        IRControlTurnOff = 0x25,
        /// <summary>
        /// Clear error flags
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag", Justification = "MR: Flag is the appropriate term.")]
        ClearFlag = (byte)0x06,
        /// <summary>
        /// Set Persistent field value for machine date
        /// </summary>
        SetPersistentFieldMachineDate = (byte)0x28,
        /// <summary>
        /// Set Persistent field value for machine serial no.
        /// </summary>
        SetPersistentFieldMachineSerialNo = (byte)0x29,
        /// <summary>
        /// Set Persistent field value for PCB date
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "LY: Original variables used in VALRIFEN SW.")]
        SetPersistentFieldPCBDate = (byte)0x2A,
        /// <summary>
        /// Set Persistent field value for overshoot default
        /// </summary>
        SetPersistentFieldOvershootDefault = (byte)0x2B,
        /// <summary>
        /// Get Persistent field value for machine date
        /// </summary>
        GetPersistentFieldMachineDate = (byte)0x2C,
        /// <summary>
        /// Get Persistent field value for machine serial no.
        /// </summary>
        GetPersistentFieldMachineSerialNo = (byte)0x2D,
        /// <summary>
        /// Get Persistent field value for PCB date
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "LY: Original variables used in VALRIFEN SW.")]
        GetPersistentFieldPCBDate = (byte)0x2E,
        /// <summary>
        /// Get Persistent field value for overshoot default
        /// </summary>
        GetPersistentFieldOvershootDefault = (byte)0x2F,
        /// <summary>
        /// Set overshoot time.
        /// Value: 0 turns off the overshoot.
        /// </summary>
        SetOvershootTime = (byte)0x07,
        /// <summary>
        /// Set undershoot time.
        /// Value: 0 turns off the undershoot.
        /// </summary>
        SetUndershootTime = (byte)0x08,
        /// <summary>
        /// Set softcal status.
        /// Value: 0 sets to Old (rx4) and 1 sets to New (rx6)
        /// </summary>
        SetSoftCal = (byte)0x30,
        /// <summary>
        /// Gets the machine's softcal setting.
        /// </summary>
        GetSoftCal = (byte)0x31,
        /// <summary>
        /// Increments the run count by 1 with a value of 0
        /// </summary>
        IncrementRunCount = 0x3A,
        /// <summary>
        /// Get Run Count
        /// </summary>
        GetRunCount = 0x44,
        /// <summary>
        /// Set current overshoot scale factor
        /// </summary>
        SetCurrentOvershootScaleFactor = (byte)0x39,
        /// <summary>
        /// Set current overshoot scale factor for rg6000
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "LY: Original variables used in VALRIFEN SW.")]
        SetCurrentOvershootScaleFactorRG6000 = (byte)0x47,
        /// <summary>
        /// Gets current overshoot scale factor
        /// </summary>
        GetCurrentOvershootScaleFactor = (byte)0x43,
        /// <summary>
        /// Sets temperature calibration set.
        /// Value 0x01: On
        /// Value 0x02: Off
        /// </summary>
        SetTempCalSet = 0x33,
        /// <summary>
        /// Temperature calibration to be applied.
        /// Value 0x01: On
        /// Value 0x02: Off
        /// </summary>
        SetTempCalApplied = 0x34,
        /// <summary>
        /// Get Temperature Calibration Set value.
        /// Value 0x01: On
        /// Value 0x02: Off
        /// </summary>
        GetTempCalSet = 0x3D,
        /// <summary>
        /// Temperature calibration to be applied.
        /// Value 0x01: On
        /// Value 0x02: Off
        /// </summary>
        GetTempCalApplied = 0x3E,
        /// <summary>
        /// Request Version &amp; Status (Machine specific personality settings in Rotor-Gene Q eprom)
        /// </summary>
        GetEpromDump = (byte)0x13,
        /// <summary>
        /// Rotor Cal Value
        /// </summary>
        RotorCalValue = (byte)0x14,
        /// <summary>
        /// Opto Denat start
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Opto", Justification = "MR: The spelling is correct.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Denat", Justification = "MR: The spelling is correct.")]
        OptoDenatStart = (byte)0x15,
        /// <summary>
        /// Captures the return from a denaturing melt when it starts.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Denat", Justification = "MR: The spelling is correct.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Opto", Justification = "MR: The spelling is correct.")]
        OptoDenatStartReturn = (byte)0x15,
        /// <summary>
        /// Captures the return from a denaturing melt when it is finished.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Denat", Justification = "MR: The spelling is correct.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Opto", Justification = "MR: The spelling is correct.")]
        OptoDenatComplete = (byte)0x16,
        /// <summary>
        /// Sets the Temperature for the Opto Denat Baseline Calculation
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Denat", Justification = "MR: The spelling is correct.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Opto", Justification = "MR: The spelling is correct.")]
        SetOptoDenatBaseTemp = (byte)0x15,
        /// <summary>
        /// Sets the Temperature for the Opto Denat Threshold Calculation
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Opto", Justification = "MR: The spelling is correct.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Denat", Justification = "MR: The spelling is correct.")]
        SetOptoDenatThreshold = (byte)0x16,
        /// <summary>
        /// Sets the Ramp Rate for the Denat Threshold Calculation
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Opto", Justification = "MR: The spelling is correct.")]
        SetOptoAnnealThreshold = (byte)0x17,
        /// <summary>
        /// Sets the Optics value(s) for RG3000
        /// </summary>
        SetOpticsValue3000 = (byte)0x3B,
        /// <summary>
        /// Sets the Optics value(s) for RG6000
        /// </summary>
        SetOpticsValue6000 = (byte)0x4C,
        /// <summary>
        /// Get the Optics value(s)
        /// </summary>
        GetOpticsValue = (byte)0x45,
        /// <summary>
        /// Sets the Dist channels. For RG3000
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dist", Justification = "MR: The spelling is correct.")]
        SetDistChannel3000 = (byte)0x3C,
        /// <summary>
        /// Sets the Dist channels. For RG6000
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dist", Justification = "MR: The spelling is correct.")]
        SetDistChannel6000 = (byte)0x4D,
        /// <summary>
        /// Get the Dist channels
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dist", Justification = "MR: The spelling is correct.")]
        GetDistChannel = (byte)0x46,
        /// <summary>
        /// Sets the Global Shoot to 72 Well 10µl
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "u", Justification = "MR: The casing is correct.")]
        SetGlobalShoot72Well10uL = (byte)0x48,
        /// <summary>
        /// Sets the Global Shoot to 72 Well 25µl
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "u", Justification = "MR: The casing is correct.")]
        SetGlobalShoot72Well25uL = (byte)0x49,
        /// <summary>
        /// Sets the Global Shoot to 100 Well 25µl
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "u", Justification = "MR: The casing is correct.")]
        SetGlobalShoot100Well25uL = (byte)0x4A,
        /// <summary>
        /// Sets the Global Shoot to the custom set setting
        /// </summary>
        SetGlobalShootCustom = (byte)0x5A,
        /// <summary>
        /// Gets the Global Shoot setting for 72 Well 10µl
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "u", Justification = "MR: The casing is correct.")]
        GetGlobalShoot72Well10uL = (byte)0x52,
        /// <summary>
        /// Gets the Global Shoot setting for 72 Well 25µl
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "u", Justification = "MR: The casing is correct.")]
        GetGlobalShoot72Well25uL = (byte)0x53,
        /// <summary>
        /// Gets the Global Shoot setting for 100 Well 25µl
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "u", Justification = "MR: The casing is correct.")]
        GetGlobalShoot100Well25uL = (byte)0x54,
        /// <summary>
        /// Gets the Global Shoot setting for the custom setting
        /// </summary>
        GetGlobalShootCustom = (byte)0x5B,
        /// <summary>
        /// Sets the LED position adjustment
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Pos", Justification = "MR: The casing is correct.")]
        LedPosAdjustment = (byte)0x56,
        /// <summary>
        /// Sets the radius adjustment
        /// </summary>
        RadiusAdjustment = (byte)0x58
    }

    /// <summary>
    /// The values associated with the RotorGeneCommands
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification = "RV: For compatbility with older software it has to be byte.")]
    public enum RotorGeneCommandValue : byte
    {
        /// <summary>
        /// Source Position offset for RG3000
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "LY: Original variables used in VALRIFEN SW.")]
        SourcePositionOffsetRG3000 = 0x04,
        /// <summary>
        /// Source and detector are moved home.
        /// </summary>
        SourceDetectorHome = (byte)0x0A,
        /// <summary>
        /// On values for the source
        /// </summary>
        SourceTurnOn1 = (byte)0x11,
        /// <summary>
        /// On values for the source
        /// </summary>
        SourceTurnOn2 = (byte)0x12,
        /// <summary>
        /// On values for the source
        /// </summary>
        SourceTurnOn34 = (byte)0x13,
        /// <summary>
        /// Off value for the source
        /// </summary>
        SourceTurnOff = (byte)0x09,
        /// <summary>
        /// Detector Position offset
        /// </summary>
        DetectorPositionOffset = (byte)0x0A,
        /// <summary>
        /// Gain Offset
        /// </summary>
        GainOffset = 0x64,
        /// <summary>
        /// Rotor Speed High on Cooling On
        /// </summary>
        RotorSpeedHighOnCoolingOn = 0x04,
        /// <summary>
        /// Rotor Speed High on Cooling Off
        /// </summary>
        RotorSpeedHighOnCoolingOff = 0x08,
        /// <summary>
        /// Rotor speed high
        /// </summary>
        RotorSpeedHigh = 0x02,
        /// <summary>
        /// Rotor speed normal start.
        /// </summary>
        RotorSpeedNormalStart = 0x01,
        /// <summary>
        /// Rotor speed stop.
        /// </summary>
        RotorSpeedStop = 0x00,
        /// <summary>
        /// Get Temperature
        /// </summary>
        GetTemperature = (byte)0xFF,
        /// <summary>
        /// Get Ambient Temperature
        /// </summary>
        GetAmbientTemperature = (byte)0xFB,
        /// <summary>
        /// Get Heat Pulses
        /// </summary>
        GetHeatPulses = (byte)0xF9,
        /// <summary>
        /// Get last acquisition
        /// </summary>
        GetLastAcquisition = (byte)0xFE,
        /// <summary>
        /// Get Last Acquisition Period
        /// </summary>
        GetLastAcquisitionPeriod = (byte)0xF3,
        /// <summary>
        /// Gets the status information
        /// </summary>
        GetStatus = (byte)0xFD,
        /// <summary>
        /// Gets the extended status information
        /// </summary>
        GetStatus2 = 0xE8,
        /// <summary>
        /// Gets the version information
        /// </summary>
        GetVersion = (byte)0xF5,
        /// <summary>
        /// The RG is not turning on its elements and has set its target temp.<br/>
        /// to 0, as a result the fans will stop running.<br/>
        /// See Also: TempControlOffNoCooldown
        /// </summary>
        TempControlOff = (byte)0xFC,
        /// <summary>
        /// Turns off the thermal control, but will leave the VALRIFEN's fans running until it is cooled down.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Cooldown", Justification = "MR: The casing is correct.")]
        TempControlOffNoCooldown = (byte)0xF2,
        /// <summary>
        /// Turns off the thermal control, no matter if the RG has a Heat <br/>
        /// Pad or Heated Cover so it effectively stops all thermal activity.
        /// </summary>
        TempControlOffHeaterOffOnly = (byte)0xF8,
        /// <summary>
        /// The RG is not turning on its elements and has set its target temp.<br/>
        /// to 0, as a result the fans will stop running.<br/>
        /// </summary>
        TempControlOffResumeFromHeaterOff = (byte)0xF7,
        /// <summary>
        /// Clears the rotor stall flag
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag", Justification = "MR: Flag is the appropriate term.")]
        ClearFlagRotorStall = (byte)0xF4,
        /// <summary>
        /// Clears the Over 140 flag
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag", Justification = "MR: Flag is the appropriate term.")]
        ClearFlagTemperatureOver140 = (byte)0xF6,
        /// <summary>
        /// Clears the FET temp flag
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag", Justification = "MR: Flag is the appropriate term.")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "LY: Original variables used in VALRIFEN SW.")]
        ClearFlagFETTemperatureOver70 = (byte)0xF1,
        /// <summary>
        /// Clears the reset flag
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag", Justification = "MR: Flag is the appropriate term.")]
        ClearFlagReset = (byte)0xFA,
        /// <summary>
        /// Turns on the RG's IR lighting.
        /// </summary>
        IRControlTurnOn = 238,
        /// <summary>
        /// Turns off the RG's IR lighting.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "LY: Original variables used in VALRIFEN SW.")]
        IRControlTurnOff = 237,
        /// <summary>
        /// Request Version &amp; Status (Machine specific personality settings in Rotor-Gene Q eprom)
        /// </summary>
        GetEpromDump = (byte)0xEB,
        /// <summary>
        /// Rotor cal pos start.  Optional value = 1 skips the acceleration phase to save 20 seconds.
        /// </summary>
        RotorCalibrateStart = (byte)0xF0,
        /// <summary>
        /// Rotor cal pos collect.
        /// Optional value = 1 skips the acceleration phase.
        /// </summary>
        RotorCalibrateCollect = (byte)0xEF,
        /// <summary>
        /// Sets the Setting for the current rotor calibration pos.
        /// Value = 1 sets it to Current;
        /// Value = 2 sets it to Curr. offset by factor
        /// </summary>
        SetRotorCalPosCurrent = (byte)0x4D,
        /// <summary>
        /// Sets the default rotor calibration pos.
        /// </summary>
        SetRotorCalPosDefault = (byte)0x4E,
        /// <summary>
        /// Gets the default rotor calibration pos.
        /// </summary>
        GetRotorCalPosDefault = (byte)0x4F,
        /// <summary>
        /// Opto Denat Start
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Opto", Justification = "MR: The spelling is correct.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Denat", Justification = "MR: The spelling is correct.")]
        OptoDenatStartFluorescent = (byte)0xEA,
        /// <summary>
        /// Opto Denat Start. Timed from Denat Threshold
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Denat", Justification = "MR: The spelling is correct.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Opto", Justification = "MR: The spelling is correct.")]
        OptoDenatStartTimed = (byte)0xE7,
        /// <summary>
        /// Increments the run count by 1 with a value of 1. Returns the number of runs completed
        /// </summary>
        IncrementRunCount = (byte)0xE9,
        /// <summary>
        /// Get Run Count
        /// </summary>
        GetRunCount = 0xE9
    }

    /// <summary>
    /// States for the machine personality struct
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification = "RV: For compatbility with older software it has to be byte.")]
    public enum ThermalModelVersion : byte
    {
        /// <summary>
        /// Unused state
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Thermal Model 1
        /// </summary>
        T1 = 0x01,
        /// <summary>
        /// Thermal Model 2
        /// </summary>
        T2 = 0x02,
        /// <summary>
        /// Thermal Model 3
        /// </summary>
        T3 = 0x03
    }

    /// <summary>
    /// States for the machine personality struct
    /// </summary>
    public enum ThermalType
    {
        /// <summary>
        /// Unused state
        /// </summary>
        None,
        /// <summary>
        /// Temperature state
        /// </summary>
        Heating,
        /// <summary>
        /// ThermalControlHoldingCold.
        /// The rotor is held at a cold temperature when not in use.
        /// Setting targetTherm = targetTemp +targetThermOffset.
        /// The cooling + heating elements are held so ramping to a target is quick and smooth.
        /// We just need to change targetThermOffset.
        /// </summary>
        Cooling,
    }

    /// <summary>
    /// Information about the conversion need to be done.
    /// </summary>
    public enum ConversionType
    {
        /// <summary>
        /// No conversion
        /// </summary>
        None,
        /// <summary>
        /// One's complement conversion
        /// </summary>
        OnesComplementConversion,
        /// <summary>
        /// Two's complement conversion
        /// </summary>
        TwosComplementConversion
    }
    /// <summary>
    /// The different error flags for RG.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag", Justification = "MR: Flag is the appropriate term and will therefore not be replaced.")]
    public enum ErrorFlag
    {
        /// <summary>
        /// Rotor reset error.
        /// </summary>
        Reset,
        /// <summary>
        /// Temperature over 140 degrees.
        /// </summary>
        TemperatureOver140,
        /// <summary>
        /// Mostly board temperature overheated: 70 degrees.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "LY: Original variables used in VALRIFEN SW.")]
        FETTemperatureOver70,
        /// <summary>
        /// The rotor stall.
        /// </summary>
        RotorStall
    }
}
