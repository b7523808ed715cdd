using System.Configuration;

namespace Dalsario.Configuration.Views.UserManagement
{
    /// <summary>
    /// Switches of the features that the application configuration can turn off.
    /// </summary>
    public static class FeatureManagement
    {
        /// <summary>
        /// The appSettings key of the user management switch.
        /// </summary>
        private const string EnableUserManagementSetting = "EnableUserManagement";

        /// <summary>
        /// Gets a value indicating whether user management and the checks that go with it are on:
        /// the appSettings value "EnableUserManagement", on when it is missing or not a boolean.
        /// </summary>
        public static bool EnableUserManagement
        {
            get
            {
                bool enabled;
                return !bool.TryParse(ConfigurationManager.AppSettings[EnableUserManagementSetting], out enabled) || enabled;
            }
        }
    }
}
