using System;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Arguments of the event raised when new temperatures have been read from the cycler.
    /// </summary>
    public class TemperatureInfoChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureInfoChangedEventArgs"/> class.
        /// </summary>
        /// <param name="timestamp">The time the temperatures were read.</param>
        /// <param name="chamberTemperature">The chamber temperature in °C.</param>
        /// <param name="ambientTemperature">The ambient temperature in °C.</param>
        /// <param name="tubeTemperature">The tube temperature in °C.</param>
        /// <param name="filteredTubeTemperature">The filtered tube temperature in °C.</param>
        public TemperatureInfoChangedEventArgs(
            DateTime timestamp,
            double chamberTemperature,
            double ambientTemperature,
            double tubeTemperature,
            double filteredTubeTemperature)
        {
            this.Timestamp = timestamp;
            this.ChamberTemperature = chamberTemperature;
            this.AmbientTemperature = ambientTemperature;
            this.TubeTemperature = tubeTemperature;
            this.FilteredTubeTemperature = filteredTubeTemperature;
        }

        /// <summary>
        /// Gets the time the temperatures were read.
        /// </summary>
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// Gets the chamber temperature in °C.
        /// </summary>
        public double ChamberTemperature { get; private set; }

        /// <summary>
        /// Gets the ambient temperature in °C.
        /// </summary>
        public double AmbientTemperature { get; private set; }

        /// <summary>
        /// Gets the tube temperature in °C.
        /// </summary>
        public double TubeTemperature { get; private set; }

        /// <summary>
        /// Gets the filtered tube temperature in °C.
        /// </summary>
        public double FilteredTubeTemperature { get; private set; }
    }
}
