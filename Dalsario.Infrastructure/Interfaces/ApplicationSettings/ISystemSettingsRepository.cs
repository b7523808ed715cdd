namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Stores the system settings.
    /// </summary>
    public interface ISystemSettingsRepository : IRepositoryWithTypedId<SystemSettings, int>
    {
        /// <summary>
        /// Gets the system settings with their dependent objects loaded.
        /// </summary>
        /// <returns>The system settings.</returns>
        SystemSettings GetSystemSettingsPrefetched();

        /// <summary>
        /// Gets the system settings with their report settings loaded.
        /// </summary>
        /// <returns>The system settings.</returns>
        SystemSettings GetSystemSettingsByReportSettingsPrefetched();
    }
}
