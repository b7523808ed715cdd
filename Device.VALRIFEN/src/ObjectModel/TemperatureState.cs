namespace Device.VALRIFEN.ObjectModel
{
    /// <summary>
    /// A class representing the state of the temperature sensors in the Rotor-Gene Q device.
    /// </summary>
    public class TemperatureState
    {
        #region Private Fields

        /// <summary>
        /// NaN marks a state with no reading yet. Test it with double.IsNaN, since NaN never
        /// compares equal to itself.
        /// </summary>
        private double temperature;
        /// <summary>
        /// Null after the parameterless constructor, so Timestamp must be checked before its age is
        /// read.
        /// </summary>
        private TickTime tickTime;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureState"/> class.
        /// </summary>
        public TemperatureState()
        {
            this.temperature = double.NaN;
            this.tickTime = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureState"/> class.
        /// </summary>
        /// <param name="temperature">The temperature.</param>
        /// <param name="tickTime">The tick time.</param>
        public TemperatureState(double temperature, TickTime tickTime)
        {
            this.temperature = temperature;
            this.tickTime = tickTime;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureState"/> class.
        /// </summary>
        /// <param name="copySource">The copy source.</param>
        public TemperatureState(TemperatureState copySource)
        {
            this.temperature = copySource.Temperature;
            // The timestamp is copied rather than shared, so the copy keeps the source's creation
            // up-time. copySource must not be null.
            this.tickTime = copySource.Timestamp != null ? copySource.Timestamp.DeepClone() : null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the temperature.
        /// </summary>
        /// <value>The temperature.</value>
        public double Temperature
        {
            get { return this.temperature; }
            // Setting the temperature leaves the timestamp unchanged, so its age still counts from
            // when the state was built.
            set { this.temperature = value; }
        }

        /// <summary>
        /// Gets the time.
        /// </summary>
        /// <value>The tickTime.</value>
        public TickTime Timestamp
        {
            get { return this.tickTime; }
        }

        #endregion
    }
}
