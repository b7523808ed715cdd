namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Gives the settings of the application.
    /// </summary>
    public interface ISettingsManager
    {
        /// <summary>
        /// Gets the global settings.
        /// </summary>
        /// <returns>The global settings.</returns>
        GlobalSettings GetGlobalSettings();

        /// <summary>
        /// Gets the system settings.
        /// </summary>
        /// <returns>The system settings.</returns>
        SystemSettings GetSystemSettings();
    }
}
