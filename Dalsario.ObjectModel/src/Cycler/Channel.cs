using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Enums;

namespace Dalsario.ObjectModel.Cycler
{
    /// <summary>
    /// Channel represents the combination of a specific emitter-detector pair.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    [XmlInclude(typeof(SystemChannel))]
    [XmlInclude(typeof(CustomChannel))]
    public class Channel : ObjectModelBase
    {
        private string name;
        private string dyes;
        private RgbColor color;
        private Emitter emitterId;
        private Detector detectorId;
        private double defaultGain;
        /// <summary>
        /// Support is recomputed from the ids whenever they change, so it is kept out of both
        /// binary and XML serialization.
        /// </summary>
        [NonSerialized]
        private bool isSupported;
        private bool isCustomChannel;
        private bool isVerified;

        /// <summary>
        /// Initializes a new instance of the <see cref="Channel"/> class.
        /// </summary>
        public Channel()
        {
            // Fields are set directly where no notification is wanted, but the ids go through
            // their setters so IsSupported is worked out from Emitter.None and Detector.None.
            IsCustomChannel = false;
            isSupported = true;
            name = string.Empty;
            dyes = string.Empty;
            color = new RgbColor(0, 0, 0);
            EmitterId = Emitter.None;
            DetectorId = Detector.None;
            // New channels start with a gain of 5.
            defaultGain = 5;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Channel"/> class.
        /// </summary>
        /// <param name="sourceChannel">The source channel.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "RC But that is the design and class can not be sealed because its a base for CustomChannel and SystemChannel.")]
        public Channel(Channel sourceChannel)
        {
            // Dyes are copied but IsVerified is not, so a copy always starts unverified; the ids
            // go through their setters so IsSupported is recomputed for the copy.
            this.name = sourceChannel.Name;
            this.dyes = sourceChannel.Dyes;
            // The color reference is shared with the source, unlike CreateChannelCopy, which
            // clones it.
            this.color = sourceChannel.Color;
            EmitterId = sourceChannel.EmitterId;
            DetectorId = sourceChannel.DetectorId;
            this.defaultGain = sourceChannel.DefaultGain;
            Id = sourceChannel.Id;
            IsCustomChannel = sourceChannel.IsCustomChannel;
        }

        /// <summary>
        /// Gets the name of the channel.
        /// </summary>
        [Template]
        public string Name
        {
            get
            {
                return name;
            }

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
        /// Gets or sets the dye names. This is a comma separated list of the used dyes.
        /// </summary>
        [Template]
        public string Dyes
        {
            get
            {
                return dyes;
            }

            set
            {
                if (this.dyes != value)
                {
                    this.dyes = value;
                    this.OnPropertyChanged("Dyes");
                }
            }
        }

        /// <summary>
        /// Gets the color.
        /// </summary>
        [Template]
        public RgbColor Color
        {
            get
            {
                return color;
            }

            set
            {
                if (this.color != value)
                {
                    this.color = value;
                    this.OnPropertyChanged("Color");
                }
            }
        }

        /// <summary>
        /// Gets or sets the emitter id.
        /// </summary>
        [Template]
        public Emitter EmitterId
        {
            get
            {
                return emitterId;
            }

            set
            {
                if (emitterId != value)
                {
                    emitterId = value;
                    // Support must be updated before the notification so that listeners reading
                    // IsSupported see the new result.
                    SetIfChannelIsSupported();
                    this.OnPropertyChanged("EmitterId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the detector id.
        /// </summary>
        [Template]
        public Detector DetectorId
        {
            get
            {
                return detectorId;
            }

            set
            {
                if (detectorId != value)
                {
                    detectorId = value;
                    SetIfChannelIsSupported();
                    this.OnPropertyChanged("DetectorId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the default gain value of this channel.
        /// </summary>
        [Template]
        public double DefaultGain
        {
            get
            {
                return defaultGain;
            }

            set
            {
                // Gains closer than 0.00001 count as equal and raise no event, so a tiny
                // adjustment is silently ignored.
                if (System.Math.Abs(defaultGain - value) > 0.00001)
                {
                    defaultGain = value;
                    this.OnPropertyChanged("DefaultGain");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is supported, depending on the given emitter and detector id.
        /// </summary>
        [XmlIgnore]
        public bool IsSupported
        {
            get { return isSupported; }
            private set { isSupported = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is a custom channel.
        /// </summary>
        public bool IsCustomChannel
        {
            get { return isCustomChannel; }
            set { isCustomChannel = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is verified.
        /// </summary>
        [XmlIgnore]
        public bool IsVerified
        {
            get
            {
                return isVerified;
            }

            set
            {
                isVerified = value;
            }
        }

        /// <summary>
        /// Creates the channel copy without ID.
        /// </summary>
        /// <returns>A copy of the Channel object without the ID copied. Used to save a user defined channel.</returns>
        public Channel CreateChannelCopy()
        {
            // Id is left at its default so that saving the copy creates a new record instead of
            // overwriting the source; the result is always a plain Channel even when the source is
            // a subclass.
            return new Channel
            {
                Name = Name,
                Dyes = Dyes,
                Color = Color.DeepClone(),
                EmitterId = EmitterId,
                DetectorId = DetectorId,
                DefaultGain = DefaultGain,
                IsCustomChannel = IsCustomChannel
            };
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return Name + ": " + this.emitterId.ToString() + "/" + this.detectorId.ToString() + ".";
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            var compareToChannel = obj as Channel;
            // Dyes, Id and IsVerified are not compared, so two channels differing only in those
            // count as equal. Gain here uses exact double equality, not the tolerance the setter
            // uses.
            return compareToChannel != null
                && Name.Equals(compareToChannel.Name)
                && Color.Equals(compareToChannel.Color)
                && EmitterId.Equals(compareToChannel.EmitterId)
                && DetectorId.Equals(compareToChannel.DetectorId)
                && DefaultGain.Equals(compareToChannel.DefaultGain)
                && IsCustomChannel.Equals(compareToChannel.IsCustomChannel);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Built from the same members as Equals so equal channels hash alike; Name must not be
            // null or this throws.
            return Name.GetHashCode() + Color.GetHashCode() + EmitterId.GetHashCode() + DetectorId.GetHashCode() + DefaultGain.GetHashCode() + IsCustomChannel.GetHashCode();
        }

        /// <summary>
        /// Determines whether the combination of detector and emitter is the same.
        /// </summary>
        /// <param name="otherChannel">The channel to check against.</param>
        /// <returns>True, if both has the same detector-emitter combination. False, otherwise.</returns>
        public bool HasSameDetectorAndEmitter(Channel otherChannel)
        {
            // A null argument yields false instead of throwing.
            if (ReferenceEquals(otherChannel, null))
            {
                return false;
            }

            return EmitterId.Equals(otherChannel.EmitterId) && DetectorId.Equals(otherChannel.DetectorId);
        }

        /// <summary>
        /// Returns a deep clone of the object.
        /// </summary>
        /// <returns> A clone of the object.</returns>
        public new Channel DeepClone()
        {
            return (Channel)this.Clone();
        }

        /// <summary>
        /// Returns a deep clone of the object without persistence information.
        /// </summary>
        /// <returns> A clone of the object.</returns>
        public new Channel DeepCloneWithoutPersistenceInformation()
        {
            return (Channel)this.CloneWithoutPersistenceInformation();
        }

        private void SetIfChannelIsSupported()
        {
            // A channel is supported only when neither the emitter nor the detector value carries
            // NotSupportedAttribute.
            IsSupported = EmitterId.GetAttribute<NotSupportedAttribute>() == null && DetectorId.GetAttribute<NotSupportedAttribute>() == null;
        }
    }
}
