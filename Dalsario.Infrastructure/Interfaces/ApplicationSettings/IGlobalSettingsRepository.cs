namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Stores the global settings.
    /// </summary>
    public interface IGlobalSettingsRepository : IRepositoryWithTypedId<GlobalSettings, int>
    {
        /// <summary>
        /// Gets the global settings.
        /// </summary>
        /// <returns>The global settings.</returns>
        GlobalSettings GetGlobalSettings();
    }
}
