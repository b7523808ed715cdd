namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Class that contains regular expressions to check for valid files names.
    /// </summary>
    public static class FileHandlingRegex
    {
        #region Const
        /// <summary>
        /// This matches a whole path that contains any control character or one of " / &lt; &gt; |
        /// : * ?, or a backslash. For example "a:b" matches, while "abc" does not.
        /// </summary>
        private const string allInvalidPathCharacters = "^(?:.*[\x00-\x1f\"/<>|:*?\\\\]).*$";
        
        /// <summary>
        /// This matches only a name that is exactly one of these reserved names, ignoring case.
        /// "CON" and "com1" match, but "con.txt" and "com10" do not.
        /// </summary>
        private const string allInvalidFileAndDirectoryNames = @"^(?i:con|prn|aux|nul|com[0-9]|lpt[0-9]|\$Mft|\$MftMirr|\$LogFile|\$Volume|\$AttrDef|\$Bitmap|\$Boot|\$BadClus|\$Secure|\$Upcase|\$Extend|\$Quota|\$ObjId|\$Reparse){1}$";

        /// <summary>
        /// This matches a run of whitespace at either end. "\s" already includes tab, so the
        /// explicit "\t" adds nothing.
        /// </summary>
        private const string leadingOrTrailingWhiteSpaces = @"^[\t\s]+|[\t\s]+$";

        // http://stackoverflow.com/questions/3911188/is-there-a-regex-for-extracting-file-extension-without-the-dot-with-java
        
        // http://msdn.microsoft.com/en-us/library/windows/desktop/aa365247(v=vs.85).aspx
        #endregion

        #region Fields
        private static readonly Regex fileExtensionRegex;
        private static readonly Regex invalidFileNameCharactersRegex;
        private static readonly Regex invalidFolderNameCharactersRegex;
        private static readonly Regex invalidFileNamesRegex;
        private static readonly Regex invalidFolderNamesRegex;
        private static readonly Regex invalidPathCharactersRegex;
        private static readonly Regex leadingOrTrailingWhiteSpacesRegex;
        #endregion

        static FileHandlingRegex()
        {
            // The look-behind rejects a dot at position 0. ".gitignore" has no extension, while
            // "a.tar.gz" yields ".gz". A trailing dot or whitespace inside the extension gives no
            // match.
            fileExtensionRegex = new Regex("(?<!^)\\.[^.\\s]+$");

            // Invalid file name characters: '\/:*?"<>|"
            invalidFileNameCharactersRegex = new Regex("[\x00-\x1f\"/:*?\\\\<>|]");

            // The file and folder checks share one instance, so changing the file rules changes
            // the folder rules as well.
            invalidFolderNameCharactersRegex = invalidFileNameCharactersRegex;

            invalidFileNamesRegex = new Regex(allInvalidFileAndDirectoryNames);

            invalidFolderNamesRegex = invalidFileNamesRegex;

            // Compiled once here; Regex instances are safe to share across threads for matching.
            invalidPathCharactersRegex = new Regex(allInvalidPathCharacters);

            leadingOrTrailingWhiteSpacesRegex = new Regex(leadingOrTrailingWhiteSpaces);
        }

        #region Properties
        
        /// <summary>
        /// Gets the leading or trailing white spaces regular expression.
        /// </summary>
        /// <value>The leading or trailing white spaces regular expression.</value>
        public static Regex LeadingOrTrailingWhiteSpaces
        {
            get
            {
                return FileHandlingRegex.leadingOrTrailingWhiteSpacesRegex;
            }
        }

        /// <summary>
        /// Gets the invalid path characters regex.
        /// </summary>
        /// <value>The invalid path characters regex.</value>
        public static Regex InvalidPathCharactersRegex
        {
            get
            {
                return FileHandlingRegex.invalidPathCharactersRegex;
            }
        }
        
        /// <summary>
        /// Gets the invalid file name characters regular expression.
        /// </summary>
        /// <value>The invalid file name characters regular expression.</value>
        public static Regex InvalidFileNameCharactersRegex
        {
            get
            {
                return FileHandlingRegex.invalidFileNameCharactersRegex;
            }
        }

        /// <summary>
        /// Gets the invalid folder name characters regular expression.
        /// </summary>
        /// <value>The invalid folder name characters regular expression.</value>
        public static Regex InvalidFolderNameCharactersRegex
        {
            get
            {
                return FileHandlingRegex.invalidFolderNameCharactersRegex;
            }
        }
        
        /// <summary>
        /// Gets the invalid file names regular expression.
        /// </summary>
        /// <value>The invalid file names regular expression.</value>
        public static Regex InvalidFileNamesRegex
        {
            get
            {
                return FileHandlingRegex.invalidFileNamesRegex;
            }
        }

        /// <summary>
        /// Gets the invalid folder names regular expression.
        /// </summary>
        /// <value>The invalid folder names regular expression.</value>
        public static Regex InvalidFolderNamesRegex
        {
            get
            {
                return FileHandlingRegex.invalidFolderNamesRegex;
            }
        }

        /// <summary>
        /// Gets the file extension regular expression.
        /// </summary>
        /// <value>The file extension regular expression.</value>
        public static Regex FileExtensionRegex
        {
            get
            {
                return FileHandlingRegex.fileExtensionRegex;
            }
        }
        #endregion
    }
}
