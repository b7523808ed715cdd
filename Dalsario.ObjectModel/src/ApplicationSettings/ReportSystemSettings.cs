namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Class holding report system settings.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class ReportSystemSettings : ObjectModelBase
    {
        #region Private Fields

        private string reportPageHeaderImage;
        private string reportConcludingImage;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportSystemSettings"/> class.
        /// </summary>
        public ReportSystemSettings()
        {
            // Empty rather than null so an unset image reads as an empty string.
            this.reportPageHeaderImage = string.Empty;
            this.reportConcludingImage = string.Empty;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the report page header image.
        /// </summary>
        /// <value>The report page header image.</value>
        public virtual string ReportPageHeaderImage
        {
            get
            {
                return this.reportPageHeaderImage;
            }

            set
            {
                // Ordinal string comparison; only an actual change raises the event.
                if (this.reportPageHeaderImage != value)
                {
                    this.reportPageHeaderImage = value;
                    this.OnPropertyChanged("ReportPageHeaderImage");
                }
            }
        }

        /// <summary>
        /// Gets or sets the report concluding file.
        /// </summary>
        /// <value>The report concluding image.</value>
        public virtual string ReportConcludingImage
        {
            get
            {
                return this.reportConcludingImage;
            }

            set
            {
                // Ordinal string comparison; only an actual change raises the event.
                if (this.reportConcludingImage != value)
                {
                    this.reportConcludingImage = value;
                    this.OnPropertyChanged("ReportConcludingImage");
                }
            }
        }

        #endregion        

        #region Public Methods

        /// <summary>
        /// Makes a deep clone of this <see cref="ReportSystemSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone.</returns>
        public ReportSystemSettings DeepClone()
        {
            // The cast relies on Clone returning this runtime type.
            return (ReportSystemSettings)this.Clone();
        }

        /// <summary>
        /// Makes a deep clone of this <see cref="ReportSystemSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone without persistence information.</returns>
        public ReportSystemSettings DeepCloneWithoutPersistenceInformation()
        {
            return (ReportSystemSettings)this.CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}
