using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.ObjectModel.Cycler
{
    /// <summary>
    /// This class provides the data of a cycler registered in the system.
    /// </summary>
    [Serializable]
    public class CyclerRegistration : ObjectModelBase
    {
        private string name;
        private string serialNumber;
        private string firmwareVersion;
        /// <summary>
        /// The value is held as given; nothing here checks its range.
        /// </summary>
        private int opticsValue;
        /// <summary>
        /// Null means the cycler has not been verified yet.
        /// </summary>
        private DateTime? lastVerificationDate;

        /// <summary>
        /// Gets or sets the cycler name.
        /// </summary>
        public virtual string Name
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
        /// Gets or sets the serial number.
        /// </summary>
        public virtual string SerialNumber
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
        /// Gets or sets the current firmware version.
        /// </summary>
        public virtual string FirmwareVersion
        {
            get { return this.firmwareVersion; }
            set
            {
                if (this.firmwareVersion != value)
                {
                    this.firmwareVersion = value;
                    this.OnPropertyChanged("FirmwareVersion");
                }
            }
        }

        /// <summary>
        /// Gets or sets the optics value - a physical constant of each instrument that determines its temperature accuracy.
        /// </summary>        
        public virtual int OpticsValue
        {
            get { return this.opticsValue; }
            set
            {
                if (this.opticsValue != value)
                {
                    this.opticsValue = value;
                    this.OnPropertyChanged("OpticsValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the last verification date.
        /// </summary>
        public virtual DateTime? LastVerificationDate
        {
            get { return this.lastVerificationDate; }
            set
            {
                // Nullable comparison treats two nulls as equal, so clearing an already empty date
                // raises no event.
                if (this.lastVerificationDate != value)
                {
                    this.lastVerificationDate = value;
                    this.OnPropertyChanged("LastVerificationDate");
                }
            }
        }

        /// <summary>
        /// Returns a deep clone of the object.
        /// </summary>
        /// <returns> A clone of the object.</returns>
        public new CyclerRegistration DeepClone()
        {
            // These methods hide the base clone methods with new, so only a call through a
            // CyclerRegistration reference returns the typed copy.
            return (CyclerRegistration)this.Clone();
        }

        /// <summary>
        /// Returns a deep clone of the object without persistence information.
        /// </summary>
        /// <returns> A clone of the object.</returns>
        public new CyclerRegistration DeepCloneWithoutPersistenceInformation()
        {
            // Gives a copy that can be stored as a separate record rather than updating the
            // original entry.
            return (CyclerRegistration)this.CloneWithoutPersistenceInformation();
        }
    }
}
