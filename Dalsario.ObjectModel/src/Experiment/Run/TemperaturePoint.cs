namespace Dalsario.ObjectModel.Experiment.Run
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Represents a temperature point measurement.
    /// </summary>
    [Serializable]
    public class TemperaturePoint : ObjectModelBase
    {
        /// <summary>
        /// Epsilon.
        /// </summary>
        private const double Epsilon = 0.00001;

        /// <summary>
        /// Ambient Temperature.
        /// </summary>
        private double ambientTemperature;

        /// <summary>
        /// Chamber Temperature.
        /// </summary>
        private double chamberTemperature;

        /// <summary>
        /// Tube Temperature.
        /// </summary>
        private double tubeTemperature;

        /// <summary>
        /// Filtered Tube Temperature.
        /// </summary>
        private double filteredTubeTemperature;

        /// <summary>
        /// Time stamp.
        /// </summary>
        private DateTime timestamp;

        /// <summary>
        /// Initializes a new instance of the TemperaturePoint class.
        /// </summary>
        public TemperaturePoint()
        {
            // new DateTime() is DateTime.MinValue, so the timestamp reads as that until one is
            // assigned.
            this.timestamp = new DateTime();
        }

        /// <summary>
        /// Gets or sets the ambient temperature.
        /// </summary>
        public double AmbientTemperature
        {
            get
            {
                return this.ambientTemperature;
            }

            set
            {
                // Differences of 0.00001 or less are dropped, not stored: with a stored 20.0,
                // assigning 20.000005 keeps 20.0 and raises nothing. A NaN value never passes this
                // test, so it is never stored.
                if (Math.Abs(this.ambientTemperature - value) > Epsilon)
                {
                    this.ambientTemperature = value;
                    this.OnPropertyChanged("AmbientTemperature");
                }
            }
        }

        /// <summary>
        /// Gets or sets the chamber temperature.
        /// </summary>
        public double ChamberTemperature
        {
            get
            {
                return this.chamberTemperature;
            }

            set
            {
                if (Math.Abs(this.chamberTemperature - value) > Epsilon)
                {
                    this.chamberTemperature = value;
                    this.OnPropertyChanged("ChamberTemperature");
                }
            }
        }

        /// <summary>
        /// Gets or sets the tube temperature.
        /// </summary>
        public double TubeTemperature
        {
            get
            {
                return this.tubeTemperature;
            }

            set
            {
                if (Math.Abs(this.tubeTemperature - value) > Epsilon)
                {
                    this.tubeTemperature = value;
                    this.OnPropertyChanged("TubeTemperature");
                }
            }
        }

        /// <summary>
        /// Gets or sets the filtered tube temperature.
        /// </summary>
        public double FilteredTubeTemperature
        {
            get
            {
                return this.filteredTubeTemperature;
            }

            set
            {
                // Same 0.00001 tolerance as the other temperatures, so small drifts in the
                // filtered value are not stored.
                if (Math.Abs(this.filteredTubeTemperature - value) > Epsilon)
                {
                    this.filteredTubeTemperature = value;
                    this.OnPropertyChanged("FilteredTubeTemperature");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Timestamp.
        /// </summary>
        public DateTime Timestamp
        {
            get
            {
                return this.timestamp;
            }

            set
            {
                // DateTime equality compares ticks only; values differing only in Kind count as
                // equal and raise no notification.
                if (this.timestamp != value)
                {
                    this.timestamp = value;
                    this.OnPropertyChanged("Timestamp");
                }
            }
        }
    }
}
