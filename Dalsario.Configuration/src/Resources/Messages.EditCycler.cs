namespace Dalsario.Configuration.Resources
{
    /// <summary>
    ///   The text of Messages.resx that the edit cycler dialog shows as its title.
    /// </summary>
    public partial class Messages
    {
        /// <summary>
        ///   Gets the title of the dialog that edits a cycler registration.
        /// </summary>
        public static string EditCycler_Title
        {
            get { return ResourceManager.GetString("EditCycler_Title", _resourceCulture); }
        }
    }
}
