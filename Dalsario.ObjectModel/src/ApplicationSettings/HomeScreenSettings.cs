namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;

    /// <summary>
    /// Class holding home screen settings.
    /// </summary>
    [Serializable]
    public class HomeScreenSettings : ObjectModelBase
    {
        #region Private Fields

        private string userName;
        /// <summary>
        /// Both lists start empty and non-null; the setters below accept null.
        /// </summary>
        private IRalsatraObservableList<HomeScreenFile> favoritesTemplatesList;
        private IRalsatraObservableList<HomeScreenFile> recentExperimentsList;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeScreenSettings"/> class.
        /// </summary>
        public HomeScreenSettings()
        {
            this.favoritesTemplatesList = new RalsatraObservableList<HomeScreenFile>();
            this.recentExperimentsList = new RalsatraObservableList<HomeScreenFile>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value> The name of the user. </value>
        public virtual string UserName
        {
            get
            {
                return this.userName;
            }

            set
            {
                // Raises no change notification, unlike the other properties.
                this.userName = value;
            }
        }

        /// <summary>
        /// Gets or sets the favorites templates list.
        /// </summary>
        /// <value>The favorites templates list.</value>
        public virtual IRalsatraObservableList<HomeScreenFile> FavoritesTemplatesList
        {
            get
            {
                return this.favoritesTemplatesList;
            }

            set
            {
                // Always raises the event, even when the same list is assigned again.
                this.favoritesTemplatesList = value;
                this.OnPropertyChanged("FavoritesTemplatesList");
            }
        }

        /// <summary>
        /// Gets or sets the recent experiments list.
        /// </summary>
        /// <value>The recent experiments list.</value>
        public virtual IRalsatraObservableList<HomeScreenFile> RecentExperimentsList
        {
            get
            {
                return this.recentExperimentsList;
            }

            set
            {
                // Always raises the event, even when the same list is assigned again.
                this.recentExperimentsList = value;
                this.OnPropertyChanged("RecentExperimentsList");
            }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Makes a deep clone of this <see cref="HomeScreenSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone.</returns>
        public HomeScreenSettings DeepClone()
        {
            // The lists are expected to be copied with their entries, so edits to a clone's
            // favorites do not alter this instance.
            return (HomeScreenSettings)this.Clone();
        }

        /// <summary>
        /// Makes a deep clone of this <see cref="HomeScreenSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone without persistence information.</returns>
        public HomeScreenSettings DeepCloneWithoutPersistenceInformation()
        {
            return (HomeScreenSettings)this.CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}
