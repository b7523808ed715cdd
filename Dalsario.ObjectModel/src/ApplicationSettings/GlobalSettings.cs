namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Datatypes;

    /// <summary>
    /// Class holding Global Settings.
    /// </summary>
    [Serializable]
    public class GlobalSettings : ObjectModelBase
    {
        #region Private Fields

        private int numberOfDecimals;
        private FloatingNumberFormat floatingNumberFormat;
        private int scientificNumberOfDecimals;
        private EmailSettings emailSettings;        
        private bool enableEmailNotifications;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalSettings"/> class.
        /// </summary>
        public GlobalSettings()
        {
            // Created here so CopyFrom can always call DeepClone on a source built by this
            // constructor.
            this.emailSettings = new EmailSettings();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether we should enable email notifications or not.
        /// </summary>
        /// <value>A <see cref="bool"/> value indicating whether to enable or disable email notifications..</value>
        public bool EnableEmailNotifications
        {
            get
            {
                return this.enableEmailNotifications;
            }

            set
            {
                // Only a real change raises an event, so toggling to the current value is silent.
                if (this.enableEmailNotifications != value)
                {
                    this.enableEmailNotifications = value;
                    this.OnPropertyChanged("EnableEmailNotifications");
                }
            }
        }

        /// <summary>
        /// Gets or sets the email settings.
        /// </summary>
        /// <value>A <see cref="EmailSettings"/> object holding the email settings.</value>
        public EmailSettings EmailSettings
        {
            get
            {
                return this.emailSettings;
            }

            set
            {
                // Reference comparison; an equal but distinct EmailSettings object still counts as
                // a change.
                if (this.emailSettings != value)
                {
                    this.emailSettings = value;
                    this.OnPropertyChanged("EmailSettings");
                }
            }
        }

        /// <summary>
        /// Gets or sets the floating number format.
        /// </summary>
        /// <value>A <see cref="FloatingNumberFormat"/> enumeration holding floating point number format.</value>
        public FloatingNumberFormat FloatingNumberFormat
        {
            get
            {
                return this.floatingNumberFormat;
            }

            set
            {
                if (this.floatingNumberFormat != value)
                {
                    this.floatingNumberFormat = value;
                    this.OnPropertyChanged("FloatingNumberFormat");
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of decimal places to use when displaying floating point numbers in general.
        /// </summary>
        /// <value>A <see cref="int"/> holding the number of decimal places.</value>
        public int NumberOfDecimals
        {
            get
            {
                return this.numberOfDecimals;
            }

            set
            {
                if (this.numberOfDecimals != value)
                {
                    // No range check: negative or very large counts are stored as given.
                    this.numberOfDecimals = value;
                    this.OnPropertyChanged("NumberOfDecimals");
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of decimals to use when displaying floating point numbers in scientific format.
        /// </summary>
        /// <value>A <see cref="int"/> holding the number of decimal places.</value>
        public int ScientificNumberOfDecimals
        {
            get
            {
                return this.scientificNumberOfDecimals;
            }

            set
            {
                if (this.scientificNumberOfDecimals != value)
                {
                    // No range check, kept apart from NumberOfDecimals so scientific output can
                    // use its own precision.
                    this.scientificNumberOfDecimals = value;
                    this.OnPropertyChanged("ScientificNumberOfDecimals");
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        public void CopyFrom(GlobalSettings source)
        {
            // A null source leaves every setting unchanged and raises no events.
            if (source != null)
            {
                // Each value goes through its property setter, so only settings that actually
                // differ raise change events.
                this.NumberOfDecimals = source.NumberOfDecimals;
                this.FloatingNumberFormat = source.FloatingNumberFormat;
                this.ScientificNumberOfDecimals = source.ScientificNumberOfDecimals;
                this.EnableEmailNotifications = source.EnableEmailNotifications;
                // Cloned rather than shared so later edits to the source's e-mail settings do not
                // leak into this instance. Throws if the source's EmailSettings was set to null.
                this.EmailSettings = source.EmailSettings.DeepClone();
            }
        }

        /// <summary>
        /// Makes a deep clone of this <see cref="GlobalSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone.</returns>
        public GlobalSettings DeepClone()
        {
            return (GlobalSettings)this.Clone();
        }

        /// <summary>
        /// Makes a deep clone of this <see cref="GlobalSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone without persistence information.</returns>
        public GlobalSettings DeepCloneWithoutPersistenceInformation()
        {
            return (GlobalSettings)this.CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}
