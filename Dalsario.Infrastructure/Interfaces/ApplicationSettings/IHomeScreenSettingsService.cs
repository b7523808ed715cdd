namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    using System;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Loads and saves the settings of the home screen of the current user.
    /// </summary>
    public interface IHomeScreenSettingsService
    {
        /// <summary>
        /// Raised when the settings were saved.
        /// </summary>
        event EventHandler HomeScreenSettingsUpdated;

        /// <summary>
        /// Loads the settings.
        /// </summary>
        /// <returns>The settings.</returns>
        HomeScreenSettings Load();

        /// <summary>
        /// Saves the settings.
        /// </summary>
        /// <param name="homeScreenSettings">The settings.</param>
        void Save(HomeScreenSettings homeScreenSettings);
    }
}
