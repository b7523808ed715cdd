namespace Dalsario
{
    using Dalsario.PluginManagement;

    /// <summary>
    /// Names the start of the program uses: the experiment file extensions it opens from the command
    /// line and the application settings it reads.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The extension of an experiment file.
        /// </summary>
        public const string DalsarioExtension = ".rex";

        /// <summary>
        /// The extension of an experiment template file.
        /// </summary>
        public const string DalsarioRetExtension = ".ret";

        /// <summary>
        /// The application setting naming the plug-in folder (the one <see cref="PluginModuleCatalog"/> reads).
        /// </summary>
        public const string PluginFilepathKeyName = PluginModuleCatalog.PluginFolderSetting;

        /// <summary>
        /// The application setting naming the root folder of the experiment files.
        /// </summary>
        public const string ExperimentRootFolderKeyName = "ExperimentRootFolder";
    }
}
