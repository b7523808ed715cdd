namespace Dalsario.Controls.Resources
{
    /// <summary>
    /// The display name of a temperature step.
    /// </summary>
    public partial class Labels
    {
        /// <summary>
        /// Gets the display name of a temperature step.
        /// </summary>
        public static string RunProfile_Editor_TemperatureStep_Header_lbl
        {
            get { return ResourceManager.GetString("RunProfile_Editor_TemperatureStep_Header_lbl", _resourceCulture); }
        }
    }
}
