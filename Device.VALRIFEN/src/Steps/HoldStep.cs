namespace Device.VALRIFEN.Steps
{
    /// <summary>
    /// A temperature step of a hold phase or of a cycle: reach the temperature, hold it, acquire.
    /// </summary>
    public class HoldStep : TemperatureStep
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HoldStep"/> class; temperature and hold time are
        /// set afterwards.
        /// </summary>
        public HoldStep()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HoldStep"/> class.
        /// </summary>
        /// <param name="temperature">The target temperature in °C.</param>
        /// <param name="holdFor">The hold time in seconds.</param>
        public HoldStep(double temperature, int holdFor)
            : base(temperature, holdFor)
        {
        }
    }
}
