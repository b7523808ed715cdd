using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.ObjectModel.Cycler
{
    /// <summary>
    /// Describes the cycler (instrument) a run was executed on, as recorded in the experiment when
    /// the run starts.
    /// </summary>
    [Serializable]
    public class Cycler : ObjectModelBase
    {
        private string name;
        private string serialNumber;
        private int buildMonth;
        private int buildYear;
        private int distributionChannel;
        private string opticalConfiguration;
        private int firmwareVersionMajor;
        private int firmwareVersionMinor;
        private int firmwareVersionBuild;

        /// <summary>
        /// Initializes a new instance of the <see cref="Cycler"/> class.
        /// </summary>
        public Cycler()
        {
            this.name = string.Empty;
            this.serialNumber = string.Empty;
            this.opticalConfiguration = string.Empty;
        }

        /// <summary>
        /// Gets or sets the name the user gave the cycler.
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the serial number of the cycler.
        /// </summary>
        public string SerialNumber
        {
            get { return this.serialNumber; }
            set
            {
                if (this.serialNumber != value)
                {
                    this.serialNumber = value;
                    this.OnPropertyChanged("SerialNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the month the cycler was built in.
        /// </summary>
        public int BuildMonth
        {
            get { return this.buildMonth; }
            set
            {
                if (this.buildMonth != value)
                {
                    this.buildMonth = value;
                    this.OnPropertyChanged("BuildMonth");
                }
            }
        }

        /// <summary>
        /// Gets or sets the year the cycler was built in.
        /// </summary>
        public int BuildYear
        {
            get { return this.buildYear; }
            set
            {
                if (this.buildYear != value)
                {
                    this.buildYear = value;
                    this.OnPropertyChanged("BuildYear");
                }
            }
        }

        /// <summary>
        /// Gets or sets the distribution channel the cycler reports (a number, as the device gives it).
        /// </summary>
        public int DistributionChannel
        {
            get { return this.distributionChannel; }
            set
            {
                if (this.distributionChannel != value)
                {
                    this.distributionChannel = value;
                    this.OnPropertyChanged("DistributionChannel");
                }
            }
        }

        /// <summary>
        /// Gets or sets the description of the optical configuration of the cycler.
        /// </summary>
        public string OpticalConfiguration
        {
            get { return this.opticalConfiguration; }
            set
            {
                if (this.opticalConfiguration != value)
                {
                    this.opticalConfiguration = value;
                    this.OnPropertyChanged("OpticalConfiguration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the major part of the firmware version.
        /// </summary>
        public int FirmwareVersionMajor
        {
            get { return this.firmwareVersionMajor; }
            set
            {
                if (this.firmwareVersionMajor != value)
                {
                    this.firmwareVersionMajor = value;
                    this.OnPropertyChanged("FirmwareVersionMajor");
                }
            }
        }

        /// <summary>
        /// Gets or sets the minor part of the firmware version.
        /// </summary>
        public int FirmwareVersionMinor
        {
            get { return this.firmwareVersionMinor; }
            set
            {
                if (this.firmwareVersionMinor != value)
                {
                    this.firmwareVersionMinor = value;
                    this.OnPropertyChanged("FirmwareVersionMinor");
                }
            }
        }

        /// <summary>
        /// Gets or sets the build part of the firmware version.
        /// </summary>
        public int FirmwareVersionBuild
        {
            get { return this.firmwareVersionBuild; }
            set
            {
                if (this.firmwareVersionBuild != value)
                {
                    this.firmwareVersionBuild = value;
                    this.OnPropertyChanged("FirmwareVersionBuild");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of the cycler.
        /// </summary>
        /// <returns>A deep clone of the cycler.</returns>
        public Cycler DeepClone()
        {
            return (Cycler)this.Clone();
        }

        /// <summary>
        /// Returns the name of the cycler.
        /// </summary>
        /// <returns>The name of the cycler.</returns>
        public override string ToString()
        {
            return this.name;
        }
    }
}
