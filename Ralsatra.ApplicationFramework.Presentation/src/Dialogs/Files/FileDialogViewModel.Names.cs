namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    /// <summary>
    /// Names the views of the file dialogs use.
    /// </summary>
    public abstract partial class FileDialogViewModel
    {
        /// <summary>
        /// The field of the file list that holds the type of an entry (folder or file); the list
        /// keeps folders and files apart when it is sorted.
        /// </summary>
        public const string FILE_TYPE_PROPERTY_NAME = "ItemInfo.ItemType";

        /// <summary>
        /// The property whose change notification tells the view that an error message is shown
        /// and the selection of the file list is cleared.
        /// </summary>
        public const string SHOW_ERROR_MESSAGE_PROPERTY_NAME = "ShowErrorMessage";
    }
}
