namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Class holding local settings.
    /// </summary>
    [Serializable]
    public class LocalSettings : ObjectModelBase
    {
        #region Private Fields

        /// <summary>
        /// Defaults to Guid.Empty until assigned.
        /// </summary>
        private Guid applicationId;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalSettings"/> class.
        /// </summary>
        public LocalSettings()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the unique application id.
        /// </summary>
        /// <value> The application id. </value>
        [NotNullValidator(MessageTemplateResourceName = "LocalSettings_ApplicationId", MessageTemplateResourceType = typeof(Resources.Messages))]
        public virtual Guid ApplicationId
        {
            get
            {
                return this.applicationId;
            }

            set
            {
                // Guid compares by value, so reassigning an equal id raises no event.
                if (this.applicationId != value)
                {
                    this.applicationId = value;
                    this.OnPropertyChanged("ApplicationId");
                }
            }
        }

        #endregion
    }
}
