namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    /// <summary>
    /// Characters the file dialogs treat specially in entered names.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// The separator that the save file dialog trims from the start of an entered file name.
        /// </summary>
        public const char PathSeperators = ' ';
    }
}
