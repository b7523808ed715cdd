using Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp;
using System.Globalization;

namespace Dalsario.Utility.ContextHelp
{
    /// <summary>
    /// A class that manages a help file belonging to a plugin
    /// </summary>
    public class HelpContextItem
    {
        #region private fields

        /// <summary>
        /// menuEntry
        /// </summary>
        private readonly HelpMenuEntry menuEntry;
        /// <summary>
        /// culture
        /// </summary>
        private readonly CultureInfo culture;
        /// <summary>
        /// path
        /// </summary>
        private readonly string path;
        /// <summary>
        /// defaultChapter
        /// </summary>
        private readonly string defaultChapter;
        #endregion

        /// <summary>
        /// Constructs a new instance of HelpContextItem for a given help menu entry
        /// </summary>
        /// <param name="menuEntry"></param>
        /// <param name="path"></param>
        /// <param name="culture"></param>
        /// <param name="defaultChapter"></param>
        public HelpContextItem( HelpMenuEntry menuEntry, string path, CultureInfo culture, string defaultChapter )
        {
            // Arguments are stored exactly as given, without validation, so any of them may be
            // null. The instance cannot change after construction.
            this.menuEntry = menuEntry;
            this.path = path;
            this.defaultChapter = defaultChapter;
            this.culture = culture;
        }

        /// <summary>
        /// Gets the menu entry associated with this context item
        /// </summary>
        public HelpMenuEntry MenuEntry
        {
            get { return menuEntry; }
        }

        /// <summary>
        /// Gets the path to the help file
        /// </summary>
        public string PathToHelpFile
        {
            // Returned as passed to the constructor; it is neither checked for existence nor
            // normalised.
            get { return path; }
        }

        /// <summary>
        /// Gets the cultureinfo associated with the help file
        /// </summary>
        public CultureInfo HelpCulture
        {
            // Identifies the language of this help file; it may be null if none was supplied.
            get { return culture; }
        }

        /// <summary>
        /// Gets the default chapter
        /// </summary>
        public string DefaultChapter
        {
            get { return defaultChapter; }
        }
    }
}
