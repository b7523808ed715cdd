using System;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    /// <summary>
    /// The settings of the application framework.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The settings in use.
        /// </summary>
        private static ApplicationSettings globalApplicationSettings;

        /// <summary>
        /// Gets or sets the settings of the whole application; by default they are read from the
        /// appSettings of the application's configuration file when first used.
        /// </summary>
        public static ApplicationSettings GlobalApplicationSettings
        {
            get { return globalApplicationSettings ?? (globalApplicationSettings = ApplicationSettings.FromConfiguration()); }
            set { globalApplicationSettings = value; }
        }
    }

    /// <summary>
    /// Settings of the application framework: where the log files go and how large they grow.
    /// </summary>
    public class ApplicationSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSettings"/> class with the defaults:
        /// log files in the folder Logs beside the program, named after the program, rolled at 10 MB, 10 files kept.
        /// </summary>
        public ApplicationSettings()
        {
            this.LogDirectoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            this.LogFileNamePrefix = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
            this.MaxLogFileSizeInMB = 10;
            this.MaxNoOfLogFiles = 10;
        }

        /// <summary>
        /// Gets or sets the folder of the log files.
        /// </summary>
        public string LogDirectoryPath { get; set; }

        /// <summary>
        /// Gets or sets the first part of the log file names.
        /// </summary>
        public string LogFileNamePrefix { get; set; }

        /// <summary>
        /// Gets or sets the size in MB at which a log file is rolled over.
        /// </summary>
        public int MaxLogFileSizeInMB { get; set; }

        /// <summary>
        /// Gets or sets the number of rolled log files kept per log.
        /// </summary>
        public int MaxNoOfLogFiles { get; set; }

        /// <summary>
        /// Reads the settings from the appSettings LogDirectoryPath, LogFileNamePrefix,
        /// MaxLogFileSizeInMB and MaxNoOfLogFiles; missing ones keep their defaults.
        /// A relative directory is taken relative to the program's folder.
        /// </summary>
        /// <returns>The settings.</returns>
        public static ApplicationSettings FromConfiguration()
        {
            var settings = new ApplicationSettings();
            var appSettings = ConfigurationManager.AppSettings;
            var directory = appSettings["LogDirectoryPath"];
            if (!string.IsNullOrEmpty(directory))
            {
                settings.LogDirectoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Environment.ExpandEnvironmentVariables(directory));
            }

            settings.LogFileNamePrefix = appSettings["LogFileNamePrefix"] ?? settings.LogFileNamePrefix;
            int number;
            if (int.TryParse(appSettings["MaxLogFileSizeInMB"], NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                settings.MaxLogFileSizeInMB = number;
            }

            if (int.TryParse(appSettings["MaxNoOfLogFiles"], NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                settings.MaxNoOfLogFiles = number;
            }

            return settings;
        }
    }
}
