namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Class for storing application email settings.
    /// </summary>
    [Serializable]
    public class EmailSettings : ObjectModelBase
    {
        #region Private Fields

        private SmtpSettings smtpSettings;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailSettings"/> class.
        /// </summary>
        public EmailSettings()
        {
            // Always created here so SmtpSettings is never null for a default instance; the setter
            // is protected, so outside code cannot swap it.
            this.smtpSettings = new SmtpSettings();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the SMTP settings.
        /// </summary>
        /// <value>A <see cref="SmtpSettings"/> object holding the SMTP settings.</value>
        public SmtpSettings SmtpSettings
        {
            get
            {
                return this.smtpSettings;
            }

            protected set
            {
                // Reference comparison: only a different SmtpSettings object raises the change
                // event.
                if (this.smtpSettings != value)
                {
                    this.smtpSettings = value;
                    this.OnPropertyChanged("SmtpSettings");
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Makes a deep clone of this <see cref="EmailSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone.</returns>
        public EmailSettings DeepClone()
        {
            // The nested SmtpSettings is expected to be copied too, so edits to the clone do not
            // reach this instance.
            return (EmailSettings)this.Clone();
        }

        /// <summary>
        /// Makes a deep clone of this <see cref="EmailSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone without persistence information.</returns>
        public EmailSettings DeepCloneWithoutPersistenceInformation()
        {
            return (EmailSettings)this.CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}
