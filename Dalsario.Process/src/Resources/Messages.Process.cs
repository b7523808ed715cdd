namespace Dalsario.Process.Resources
{
    /// <summary>
    /// The texts of Messages that the process reads and its designer part did not declare.
    /// </summary>
    public partial class Messages
    {
        /// <summary>
        /// Gets the text "Sample groups".
        /// </summary>
        public static string SampleGroupsTableViewModel_Title
        {
            get { return ResourceManager.GetString("SampleGroupsTableViewModel_Title", _resourceCulture); }
        }

        /// <summary>
        /// Gets the text "Targets".
        /// </summary>
        public static string TargetsDisplayColumn
        {
            get { return ResourceManager.GetString("TargetsDisplayColumn", _resourceCulture); }
        }
    }
}
