namespace Dalsario.Process.Resources
{
    /// <summary>
    /// The texts of Labels that the process reads and its designer part did not declare.
    /// </summary>
    public partial class Labels
    {
        /// <summary>
        /// Gets the text "Experiment".
        /// </summary>
        public static string Experiment_Title
        {
            get { return ResourceManager.GetString("Experiment_Title", _resourceCulture); }
        }

        /// <summary>
        /// Gets the text ".rex".
        /// </summary>
        public static string ExperimentController_AutoSaveExperimentExtension
        {
            get { return ResourceManager.GetString("ExperimentController_AutoSaveExperimentExtension", _resourceCulture); }
        }

        /// <summary>
        /// Gets the text "Cycler at {0}".
        /// </summary>
        public static string ExperimentController_CyclerWithoutName
        {
            get { return ResourceManager.GetString("ExperimentController_CyclerWithoutName", _resourceCulture); }
        }

        /// <summary>
        /// Gets the text "Add target".
        /// </summary>
        public static string SampleEditor_AddTargetDialog_Title
        {
            get { return ResourceManager.GetString("SampleEditor_AddTargetDialog_Title", _resourceCulture); }
        }

        /// <summary>
        /// Gets the text "Information".
        /// </summary>
        public static string Info
        {
            get { return ResourceManager.GetString("Info", _resourceCulture); }
        }

        /// <summary>
        /// Gets the text "Configure view".
        /// </summary>
        public static string ExperimentEditor_ConfigureView_Header
        {
            get { return ResourceManager.GetString("ExperimentEditor_ConfigureView_Header", _resourceCulture); }
        }

        /// <summary>
        /// Gets the text "Kit selection".
        /// </summary>
        public static string RalsatraKitSelectionTitle
        {
            get { return ResourceManager.GetString("RalsatraKitSelectionTitle", _resourceCulture); }
        }
    }
}
