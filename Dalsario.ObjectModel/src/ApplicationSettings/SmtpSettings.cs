namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Class for storing settings for SMTP.
    /// </summary>
    [Serializable]
    public class SmtpSettings : ObjectModelBase
    {
        #region Private Fields

        private ServerSettings serverSettings;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="SmtpSettings"/> class.
        /// </summary>
        public SmtpSettings()
        {
            // Always created here so a default SmtpSettings exposes non-null server settings; the
            // protected setter keeps outside code from replacing it.
            this.serverSettings = new ServerSettings();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the server settings.
        /// </summary>
        /// <value>A <see cref="ServerSettings"/> object holding the server settings.</value>
        public ServerSettings ServerSettings
        {
            get
            {
                return this.serverSettings;
            }

            protected set
            {
                // Reference comparison: only a different ServerSettings object raises the change
                // event.
                if (this.serverSettings != value)
                {
                    this.serverSettings = value;
                    this.OnPropertyChanged("ServerSettings");
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Makes a deep clone of this <see cref="SmtpSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone.</returns>
        public SmtpSettings DeepClone()
        {
            // The nested ServerSettings is expected to be copied too, so edits to the clone do not
            // reach this instance.
            return (SmtpSettings)this.Clone();
        }

        /// <summary>
        /// Makes a deep clone of this <see cref="SmtpSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone without persistence information.</returns>
        public SmtpSettings DeepCloneWithoutPersistenceInformation()
        {
            return (SmtpSettings)this.CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}
