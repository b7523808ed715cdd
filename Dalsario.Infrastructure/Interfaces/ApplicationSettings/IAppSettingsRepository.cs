namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Reads and writes the settings kept in the application configuration.
    /// </summary>
    public interface IAppSettingsRepository
    {
        /// <summary>
        /// Reads the settings.
        /// </summary>
        /// <returns>The settings.</returns>
        AppSettings GetAppSettings();

        /// <summary>
        /// Writes the settings.
        /// </summary>
        /// <param name="appSettings">The settings.</param>
        void SaveOrUpdate(AppSettings appSettings);
    }
}
