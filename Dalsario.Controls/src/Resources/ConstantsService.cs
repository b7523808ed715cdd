namespace Dalsario.Controls.Resources
{
    /// <summary>
    /// Gives the run profile defaults of <see cref="ConstantValues"/> through
    /// <see cref="IConstantsService"/>.
    /// </summary>
    public class ConstantsService : IConstantsService
    {
        /// <inheritdoc />
        public int RunProfileStartTemperature { get { return ConstantValues.RunProfileStartTemperature; } }

        /// <inheritdoc />
        public string TemperatureInputFormat { get { return ConstantValues.TemperatureInputFormat; } }

        /// <inheritdoc />
        public string DurationFormat { get { return ConstantValues.DurationFormat; } }

        /// <inheritdoc />
        public string SecondsInputFormat { get { return ConstantValues.SecondsInputFormat; } }

        /// <inheritdoc />
        public int DefaultCyclingRepetitionCount { get { return ConstantValues.DefaultCyclingRepetitionCount; } }

        /// <inheritdoc />
        public double DefaultCyclingStepTemperature1 { get { return ConstantValues.DefaultCyclingStepTemperature1; } }

        /// <inheritdoc />
        public int DefaultCyclingStepDuration { get { return ConstantValues.DefaultCyclingStepDuration; } }

        /// <inheritdoc />
        public double DefaultCyclingStepTemperature2 { get { return ConstantValues.DefaultCyclingStepTemperature2; } }

        /// <inheritdoc />
        public double DefaultCyclingStepTemperature3 { get { return ConstantValues.DefaultCyclingStepTemperature3; } }

        /// <inheritdoc />
        public double DefaultHoldTemperature { get { return ConstantValues.DefaultHoldTemperature; } }

        /// <inheritdoc />
        public int DefaultHoldDuration { get { return ConstantValues.DefaultHoldDuration; } }

        /// <inheritdoc />
        public double DefaultTouchdownTemperatureDelta { get { return ConstantValues.DefaultTouchdownTemperatureDelta; } }

        /// <inheritdoc />
        public int DefaultTouchdownRepetitionCount { get { return ConstantValues.DefaultTouchdownRepetitionCount; } }

        /// <inheritdoc />
        public double DefaultLongRangeDurationDelta { get { return ConstantValues.DefaultLongRangeDurationDelta; } }

        /// <inheritdoc />
        public int DefaultLongRangeRepetitionCount { get { return ConstantValues.DefaultLongRangeRepetitionCount; } }

        /// <inheritdoc />
        public double DefaultStartTemperatureMelt { get { return ConstantValues.DefaultStartTemperatureMelt; } }

        /// <inheritdoc />
        public double DefaultEndTemperatureMelt { get { return ConstantValues.DefaultEndTemperatureMelt; } }

        /// <inheritdoc />
        public double DefaultTemperatureDeltaMelt { get { return ConstantValues.DefaultTemperatureDeltaMelt; } }

        /// <inheritdoc />
        public int DefaultHoldForMelt { get { return ConstantValues.DefaultHoldForMelt; } }

        /// <inheritdoc />
        public double DefaultStartTemperatureHRM { get { return ConstantValues.DefaultStartTemperatureHRM; } }

        /// <inheritdoc />
        public double DefaultEndTemperatureHRM { get { return ConstantValues.DefaultEndTemperatureHRM; } }

        /// <inheritdoc />
        public double DefaultTemperatureDeltaHRM { get { return ConstantValues.DefaultTemperatureDeltaHRM; } }

        /// <inheritdoc />
        public int DefaultHoldForHRM { get { return ConstantValues.DefaultHoldForHRM; } }

        /// <inheritdoc />
        public double DefaultStartTemperatureHybrid { get { return ConstantValues.DefaultStartTemperatureHybrid; } }

        /// <inheritdoc />
        public double DefaultEndTemperatureHybrid { get { return ConstantValues.DefaultEndTemperatureHybrid; } }

        /// <inheritdoc />
        public double DefaultTemperatureDeltaHybrid { get { return ConstantValues.DefaultTemperatureDeltaHybrid; } }

        /// <inheritdoc />
        public int DefaultHoldForHybrid { get { return ConstantValues.DefaultHoldForHybrid; } }

        /// <inheritdoc />
        public double DefaultStartTemperatureHRHybrid { get { return ConstantValues.DefaultStartTemperatureHRHybrid; } }

        /// <inheritdoc />
        public double DefaultEndTemperatureHRHybrid { get { return ConstantValues.DefaultEndTemperatureHRHybrid; } }

        /// <inheritdoc />
        public double DefaultTemperatureDeltaHRHybrid { get { return ConstantValues.DefaultTemperatureDeltaHRHybrid; } }

        /// <inheritdoc />
        public int DefaultHoldForHRHybrid { get { return ConstantValues.DefaultHoldForHRHybrid; } }
    }
}
