using System;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Ralsatra.ApplicationFramework.Foundation.Model;

using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Represents an Acquisition that belongs to an instructed target
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class Acquisition : ObjectModelBase
    {
        /// <summary>
        /// Acquisition point id.
        /// </summary>
        private string acquisitionPointID;

        /// <summary>
        /// Name of the acquisition.
        /// </summary>
        private string name;

        /// <summary>
        /// Channel of the acquisition.
        /// </summary>
        private Channel channel;

        /// <summary>
        /// Gain settings of the acquisition.
        /// </summary>
        private AbstractGainSettings gainSettings;

        /// <summary>
        /// Origin of the acquisition.
        /// </summary>
        private AcquisitionOrigin acquisitionOrigin;

        /// <summary>
        /// Gets or sets the name of the acquisition.
        /// </summary>
        /// <remarks>
        /// This is the name that the user takes as a parameter.
        /// </remarks>
        [Template]
        public string Name
        {
            get { return name; }

            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the channel
        /// </summary>
        [Template]
        [NotNullValidator(MessageTemplateResourceName = "Acquisition_Channel", MessageTemplateResourceType = typeof(Messages))]
        public Channel Channel
        {
            get { return channel; }

            set
            {
                // Reference comparison: assigning a different Channel instance raises the
                // notification even when its contents match.
                if (channel != value)
                {
                    channel = value;
                    OnPropertyChanged("Channel");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gain settings that defines the gain values and the mode.
        /// </summary>
        [Template]
        public AbstractGainSettings GainSettings
        {
            get
            {
                return gainSettings;
            }

            set
            {
                // Reference comparison on the settings object, so changing values inside the
                // current settings raises no GainSettings notification here.
                if (gainSettings != value)
                {
                    gainSettings = value;
                    OnPropertyChanged("GainSettings");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisition point id.
        /// </summary>
        [Template]
        public string AcquisitionPointID
        {
            get
            {
                return acquisitionPointID;
            }

            set
            {
                if (acquisitionPointID != value)
                {
                    acquisitionPointID = value;
                    OnPropertyChanged("AcquisitionPointID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisition origin.
        /// </summary>
        /// <remarks>
        /// This value can be used to indicate the origin of the acquisition.
        /// </remarks>
        [Template]
        public AcquisitionOrigin AcquisitionOrigin
        {
            get
            {
                return acquisitionOrigin;
            }

            set
            {
                if (acquisitionOrigin != value)
                {
                    acquisitionOrigin = value;
                    OnPropertyChanged("AcquisitionOrigin");
                }
            }
        }

        /// <summary>
        /// Returns a string that represents the this object's value.
        /// </summary>
        /// <returns>
        /// A string that represents the this object's value.
        /// </returns>
        public override string ToString()
        {
            // Returns the raw field, so this is null if Name was set to null.
            return this.name;
        }

        /// <summary>
        /// Acquisition.
        /// </summary>
        public Acquisition()
        {
            // Name starts empty rather than null, so ToString returns an empty string for a new
            // acquisition until a name is set.
            this.name = string.Empty;
            // A fresh Channel is assigned so the NotNullValidator on Channel passes for a new
            // instance; setting Channel to null later makes validation report the
            // Acquisition_Channel message.
            this.channel = new Channel();
            // Each new acquisition gets its own GUID string as point id, so two
            // default-constructed acquisitions never share an id unless one is assigned.
            this.acquisitionPointID = Guid.NewGuid().ToString();
            // New acquisitions default to cycling gain settings; any other AbstractGainSettings
            // subtype has to be assigned afterwards.
            this.gainSettings = new CyclingGainSettings();
        }

        /// <summary>
        /// Representing a deep clone operation.
        /// </summary>
        /// <returns>A deep clone</returns>
        public Acquisition DeepClone()
        {
            // The cast relies on Clone returning an object of the runtime type of this instance.
            return (Acquisition)this.Clone();
        }

        /// <summary>
        /// Representing a deep clone operation without the persistence information.
        /// </summary>
        /// <returns>
        /// A deep clone without PrimaryKey value.
        /// </returns>
        public Acquisition DeepCloneWithoutPersistenceInformation()
        {
            // Same as DeepClone, but the copy carries no primary key, so it is treated as a new
            // record rather than the same stored one.
            return (Acquisition)this.CloneWithoutPersistenceInformation();
        }
    }
}
