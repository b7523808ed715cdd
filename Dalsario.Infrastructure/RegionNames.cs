namespace Dalsario.Infrastructure
{
    /// <summary>
    /// Names of the regions of the Dalsario shell and its environments.
    /// </summary>
    public static class RegionNames
    {
        /// <summary>
        /// The region of the main menu.
        /// </summary>
        public const string MainMenuRegion = "MainMenuRegion";

        /// <summary>
        /// The region of the environment selector.
        /// </summary>
        public const string EnvironmentSelectorRegion = "EnvironmentSelectorRegion";

        /// <summary>
        /// The region of the status bar.
        /// </summary>
        public const string StatusBarRegion = "StatusBarRegion";

        /// <summary>
        /// The region of the tabs of the configuration environment.
        /// </summary>
        public const string ConfigurationEnvironmentTabRegion = "ConfigurationEnvironmentTabRegion";

        /// <summary>
        /// The region of the tab bar of the experiments environment.
        /// </summary>
        public const string TabBar = "TabBar";

        /// <summary>
        /// The region of the modal dialogs of an experiment.
        /// </summary>
        public const string ModalDialogRegion = "ModalDialogRegion";

        /// <summary>
        /// The region of the content of the modal dialog of a data exchange wizard.
        /// </summary>
        public const string DataExchangeModalContentRegion = "DataExchangeModalContentRegion";
    }
}
