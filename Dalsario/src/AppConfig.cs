namespace Dalsario
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Switches the application to a configuration file in another folder (the folder that an
    /// environment variable names, e.g. %ProgramData%\RALSATRA\Dalsario\).
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// Makes the configuration file of the same name in <paramref name="folder"/> the
        /// application's configuration file, if one is there; <see cref="ConfigurationManager"/>
        /// reads it from then on.
        /// </summary>
        /// <param name="folder">The folder holding the configuration file.</param>
        public static void ChangePath(string folder)
        {
            string current = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string path = Path.Combine(folder, Path.GetFileName(current));
            if (!File.Exists(path))
            {
                return;
            }

            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", path);
            ResetConfigurationManager();
        }

        /// <summary>
        /// Makes <see cref="ConfigurationManager"/> load its configuration again, from the file now set.
        /// </summary>
        private static void ResetConfigurationManager()
        {
            const BindingFlags StaticMember = BindingFlags.NonPublic | BindingFlags.Static;
            typeof(ConfigurationManager).GetField("s_initState", StaticMember)?.SetValue(null, 0);
            typeof(ConfigurationManager).GetField("s_configSystem", StaticMember)?.SetValue(null, null);
            Type clientConfigPaths = typeof(ConfigurationManager).Assembly.GetTypes()
                .FirstOrDefault(t => t.FullName == "System.Configuration.ClientConfigPaths");
            clientConfigPaths?.GetField("s_current", StaticMember)?.SetValue(null, null);
        }
    }
}
