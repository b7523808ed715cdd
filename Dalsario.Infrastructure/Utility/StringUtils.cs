namespace Dalsario.Infrastructure.Utility
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Helpers for texts, e.g. the cells pasted from the clipboard.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// The quote character that encloses a text cell.
        /// </summary>
        private const char Quote = '"';

        /// <summary>
        /// The non-breaking space.
        /// </summary>
        private const char NonBreakingSpace = '\u00A0';

        /// <summary>
        /// Removes the quotes that enclose a text, and unescapes the doubled quotes inside it
        /// (<c>"a ""b"""</c> becomes <c>a "b"</c>). A text that is not enclosed in quotes is
        /// returned as it is.
        /// </summary>
        /// <param name="text">The text; may be <c>null</c>.</param>
        /// <returns>The text without the enclosing quotes.</returns>
        public static string TrimQuotes(string text)
        {
            if (text == null || text.Length < 2 || text[0] != Quote || text[text.Length - 1] != Quote)
            {
                return text;
            }

            return text.Substring(1, text.Length - 2).Replace("\"\"", "\"");
        }

        /// <summary>
        /// Replaces the non-breaking spaces of a text by normal spaces.
        /// </summary>
        /// <param name="text">The text; may be <c>null</c>.</param>
        /// <returns>The text with normal spaces.</returns>
        public static string ReplaceNonBrakingSpace(string text)
        {
            return text == null ? null : text.Replace(NonBreakingSpace, ' ');
        }

        /// <summary>
        /// Makes a name unique among others by appending " (2)", " (3)", ... when it is taken.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="otherNames">The names already taken.</param>
        /// <returns>The name, or the first numbered version of it that is not taken.</returns>
        public static string CreateUniqueVersion(string name, IEnumerable<string> otherNames)
        {
            var taken = new HashSet<string>(otherNames ?? Enumerable.Empty<string>());
            if (!taken.Contains(name))
            {
                return name;
            }

            int number = 2;
            string candidate;
            do
            {
                candidate = string.Format(CultureInfo.InvariantCulture, "{0} ({1})", name, number++);
            }
            while (taken.Contains(candidate));

            return candidate;
        }
    }
}
