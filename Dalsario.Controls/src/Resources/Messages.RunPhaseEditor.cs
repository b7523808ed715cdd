namespace Dalsario.Controls.Resources
{
    /// <summary>
    /// The display name of the run phase editor.
    /// </summary>
    public partial class Messages
    {
        /// <summary>
        /// Gets the display name of the run phase editor.
        /// </summary>
        public static string RunPhaseEditor_DisplayName
        {
            get { return ResourceManager.GetString("RunPhaseEditor_DisplayName", _resourceCulture); }
        }
    }
}
