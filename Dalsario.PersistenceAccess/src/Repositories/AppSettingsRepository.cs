using System.Configuration;
using System.Linq;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Dalsario.ObjectModel.ApplicationSettings;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the common desktop-machine settings.
    /// </summary>
    public class AppSettingsRepository : IAppSettingsRepository
    {
        private const string UICultureSetting = "UICulture";
        private const string ApplicationSettingsSection = "appSettings";

        private readonly System.Configuration.Configuration _configFile;
        private readonly AppSettingsSection _appSettingsSection;

        /// <summary>
        /// Initializes a new instance of the <see cref="AppSettingsRepository" /> class.
        /// </summary>
        public AppSettingsRepository()
        {
            // The executable's configuration file is opened once, here. Later edits to the file by
            // other processes are not picked up by this instance.
            _configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            _appSettingsSection = _configFile.AppSettings;
        }

        /// <summary>
        /// Retrieves the desktop-machine settings saved in the AppSettings section of the application config file.
        /// </summary>
        /// <returns></returns>
        public AppSettings GetAppSettings()
        {
            var appSettings = new AppSettings();

            // A missing key leaves UICulture at whatever AppSettings sets by default, instead of
            // throwing.
            if (_appSettingsSection.Settings[UICultureSetting] != null)
                appSettings.UICulture = _appSettingsSection.Settings[UICultureSetting].Value; 

            return appSettings;
        }

        /// <summary>
        /// Saves (or updates) the desktop-machine settings in the AppSettings section of the application config file.
        /// </summary>
        /// <param name="appSettings">The application settings.</param>
        public void SaveOrUpdate(AppSettings appSettings)
        {
            // Adding a key that already exists would append a second value, so an existing entry
            // is updated in place instead.
            if (!_appSettingsSection.Settings.AllKeys.Contains(UICultureSetting))
            {
                _appSettingsSection.Settings.Add(UICultureSetting, appSettings.UICulture);
            }
            else
            {
                _appSettingsSection.Settings[UICultureSetting].Value = appSettings.UICulture;
            }

            // Only modified elements are written back. The rest of the file is kept as it is, and
            // write failures propagate to the caller.
            _configFile.Save(ConfigurationSaveMode.Modified);
        }
    }
}
