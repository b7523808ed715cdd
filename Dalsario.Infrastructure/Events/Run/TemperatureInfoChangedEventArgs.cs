namespace Dalsario.Infrastructure.Events.Run
{
    using System;

    /// <summary>
    /// Payload of the <see cref="TemperatureInfoChangedEvent"/>: the temperatures measured.
    /// </summary>
    public class TemperatureInfoChangedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureInfoChangedEventArgs"/> class.
        /// </summary>
        /// <param name="timestamp">The time of the measurement.</param>
        /// <param name="chamberTemperature">The chamber temperature.</param>
        /// <param name="ambientTemperature">The ambient temperature.</param>
        /// <param name="tubeTemperature">The tube temperature.</param>
        /// <param name="filteredTubeTemperature">The filtered tube temperature.</param>
        public TemperatureInfoChangedEventArgs(DateTime timestamp, double chamberTemperature, double ambientTemperature, double tubeTemperature, double filteredTubeTemperature)
        {
            this.Timestamp = timestamp;
            this.ChamberTemperature = chamberTemperature;
            this.AmbientTemperature = ambientTemperature;
            this.TubeTemperature = tubeTemperature;
            this.FilteredTubeTemperature = filteredTubeTemperature;
        }

        /// <summary>
        /// Gets the time of the measurement.
        /// </summary>
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// Gets the chamber temperature.
        /// </summary>
        public double ChamberTemperature { get; private set; }

        /// <summary>
        /// Gets the ambient temperature.
        /// </summary>
        public double AmbientTemperature { get; private set; }

        /// <summary>
        /// Gets the tube temperature.
        /// </summary>
        public double TubeTemperature { get; private set; }

        /// <summary>
        /// Gets the filtered tube temperature.
        /// </summary>
        public double FilteredTubeTemperature { get; private set; }
    }
}
