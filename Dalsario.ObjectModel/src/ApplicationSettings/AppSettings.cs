namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// The main class for storing application settings.
    /// </summary>
    [Serializable]
    public class AppSettings : ObjectModelBase
    {
        #region Private Fields

        private string uiCulture;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="AppSettings"/> class.
        /// </summary>
        public AppSettings()
        {
            // Starts empty rather than null so comparisons and bindings see a string before any
            // culture is chosen.
            this.uiCulture = string.Empty;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the ui culture.
        /// </summary>
        /// <value>A <see cref="string"/> holding the ui culture.</value>
        public string UICulture
        {
            get
            {
                return this.uiCulture;
            }

            set
            {
                // Setting the same culture again raises no change notification.
                if (this.uiCulture != value)
                {
                    this.uiCulture = value;
                    this.OnPropertyChanged("UICulture");
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Makes a deep clone of this <see cref="AppSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone.</returns>
        public AppSettings DeepClone()
        {
            // The cast relies on Clone returning an instance of the runtime type; a subclass clone
            // still passes the cast.
            return (AppSettings)this.Clone();
        }

        /// <summary>
        /// Makes a deep clone of this <see cref="AppSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone without persistence information.</returns>
        public AppSettings DeepCloneWithoutPersistenceInformation()
        {
            // Same as DeepClone but the copy carries no persistence information, so it can be
            // stored as a new record.
            return (AppSettings)this.CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}
