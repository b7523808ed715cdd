namespace Dalsario
{
    using System;
    using System.Configuration;
    using System.IO;

    /// <summary>
    /// The check of the machine's environment, which runs before the container exists.
    /// </summary>
    public partial class EnvironmentConfigurationProvider
    {
        /// <summary>
        /// Checks the folders the configuration names and sets them up: the experiment root folder
        /// (application setting <see cref="Constants.ExperimentRootFolderKeyName"/>, relative to the
        /// current folder) is created when it does not exist yet.
        /// </summary>
        public static void CheckAndSetupCurrentEnvironment()
        {
            string experimentRootFolder = ConfigurationManager.AppSettings[Constants.ExperimentRootFolderKeyName];
            if (string.IsNullOrEmpty(experimentRootFolder))
            {
                return;
            }

            string path = Path.Combine(Environment.CurrentDirectory, Environment.ExpandEnvironmentVariables(experimentRootFolder));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }
}
