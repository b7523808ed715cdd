using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
    /// <summary>
    /// Class for any service regarding path names.
    /// </summary>
    public class PathNameService : IPathNameService
    {
        private const string INVALID_FILE_NAME_CHARS_REGULAR_EXPRESSION = @"[{0}]";

        private readonly string _invalidFileNameCharsRegularExpression;

        /// <summary>
        /// Initializes a new instance of the <see cref="PathNameService"/> class.
        /// </summary>
        public PathNameService()
        {
            // The pattern is built once: all invalid characters are escaped and placed in one
            // character class, so any single one of them matches.
            _invalidFileNameCharsRegularExpression = StringFormatter.Format(CultureInfo.InvariantCulture, INVALID_FILE_NAME_CHARS_REGULAR_EXPRESSION, Regex.Escape(new string(Path.GetInvalidFileNameChars())));
        }

        /// <summary>
        /// Removes the invalid file name chars.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>
        /// File name without invalid characters.
        /// </returns>
        public string RemoveInvalidFileNameChars(string fileName)
        {
            // Null and empty input come back unchanged. Any other input loses every invalid
            // character, e.g. "a<b>.txt" becomes "ab.txt" on Windows, and the result may be empty.
            return string.IsNullOrEmpty(fileName) ? fileName : Regex.Replace(fileName, _invalidFileNameCharsRegularExpression, string.Empty);
        }
    }
}
