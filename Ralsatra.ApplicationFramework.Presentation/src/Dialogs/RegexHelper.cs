using System.Text.RegularExpressions;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// Provides regex methods for applicaationsettingsview
    /// </summary>
    public static class RegexHelper
    {
        #region Private Members

        /// <summary>
        /// A single shared instance that matches an empty string or a string made only of
        /// whitespace.
        /// </summary>
        private static readonly Regex emptySpacesRegex = new Regex(@"^\s*$");

        #endregion

        /// <summary>
        /// Gets the empty spaces regex
        /// </summary>
        public static Regex EmptySpacesRegex
        {
            get { return emptySpacesRegex; }
        }
    }
   
}
