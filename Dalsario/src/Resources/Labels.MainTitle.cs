namespace Dalsario.Resources
{
    /// <summary>
    /// The title of the main menu.
    /// </summary>
    public partial class Labels
    {
        /// <summary>
        ///   Gets the title of the main window's menu ("Main_Title").
        /// </summary>
        public static string Main_Title
        {
            get { return ResourceManager.GetString("Main_Title", _resourceCulture); }
        }
    }
}
