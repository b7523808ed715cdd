namespace Dalsario.ObjectModel.Experiment.Run
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Enums;

    /// <summary>
    /// AutogainPoint.
    /// </summary>
    [Serializable]
    public class AutogainPoint : ObjectModelBase
    {
        /// <summary>
        /// GainValue.
        /// </summary>
        private double gainValue;

        /// <summary>
        /// Acquisition Id.
        /// </summary>
        private string acquisitionId;

        /// <summary>
        /// Acquisition Name.
        /// </summary>
        private string acquisitionName;

        /// <summary>
        /// Autogain Status.
        /// </summary>
        private AutogainStatus status;

        /// <summary>
        /// Temperature.
        /// </summary>
        private double temperature;

        /// <summary>
        /// Gets or sets the gain value
        /// </summary>
        public double GainValue
        {
            get
            {
                return this.gainValue;
            }

            set
            {
                // Equals is used instead of == so that assigning NaN over a stored NaN counts as
                // unchanged and raises no notification; with == every NaN write would notify.
                if (!this.gainValue.Equals(value))
                {
                    this.gainValue = value;
                    this.OnPropertyChanged("GainValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Acquisition Id
        /// </summary>
        public string AcquisitionId
        {
            get
            {
                return this.acquisitionId;
            }

            set
            {
                // Ordinal string comparison; null and empty count as different values and each
                // raises a notification when swapped.
                if (this.acquisitionId != value)
                {
                    this.acquisitionId = value;
                    this.OnPropertyChanged("AcquisitionId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Acquisition Name
        /// </summary>
        public string AcquisitionName
        {
            get
            {
                return this.acquisitionName;
            }

            set
            {
                if (this.acquisitionName != value)
                {
                    this.acquisitionName = value;
                    this.OnPropertyChanged("AcquisitionName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the status
        /// </summary>
        public AutogainStatus Status
        {
            get
            {
                return this.status;
            }

            set
            {
                // Status starts at the default AutogainStatus value, since the constructor leaves
                // every field at its default.
                if (this.status != value)
                {
                    this.status = value;
                    this.OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Gets or sets the temperature.
        /// </summary>
        public double Temperature
        {
            get
            {
                return this.temperature;
            }

            set
            {
                // Same NaN handling as GainValue; any other difference, however small, raises a
                // notification.
                if (!this.temperature.Equals(value))
                {
                    this.temperature = value;
                    this.OnPropertyChanged("Temperature");
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the AutogainPoint class.
        /// </summary>
        public AutogainPoint()
        {
        }
    }
}
