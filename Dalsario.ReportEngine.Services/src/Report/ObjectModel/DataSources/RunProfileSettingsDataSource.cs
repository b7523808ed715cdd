namespace Dalsario.Report.ObjectModel.DataSources
{
    /// <summary>
    /// The basic settings of the run profile, shown as report parameters.
    /// </summary>
    public class RunProfileSettingsDataSource
    {
        /// <summary>
        /// Gets or sets the text of the reaction volume.
        /// </summary>
        public string ReactionVolume { get; set; }

        /// <summary>
        /// Gets or sets the carrier (rotor) of the run profile.
        /// </summary>
        public string RotorType { get; set; }
    }
}
