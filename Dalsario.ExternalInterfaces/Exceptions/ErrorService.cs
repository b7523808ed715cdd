namespace Dalsario.ExternalInterfaces.Exceptions
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Prepares the texts of errors for display. Error texts read from foreign files (Rotor-Gene
    /// run and sample files) may carry HTML markup; once <see cref="SuppressHtmlTag"/> was called,
    /// the markup is removed from every text handed to <see cref="GetDisplayText"/>.
    /// </summary>
    public static class ErrorService
    {
        private static readonly Regex HtmlTag = new Regex("<[^<>]+>", RegexOptions.Compiled);

        private static volatile bool htmlTagSuppressed;

        /// <summary>
        /// Gets a value indicating whether HTML markup is removed from error texts.
        /// </summary>
        public static bool IsHtmlTagSuppressed
        {
            get { return htmlTagSuppressed; }
        }

        /// <summary>
        /// Removes HTML markup from all error texts shown from now on.
        /// </summary>
        public static void SuppressHtmlTag()
        {
            htmlTagSuppressed = true;
        }

        /// <summary>
        /// Gets the text of an error as it is shown: without HTML markup while that is suppressed.
        /// </summary>
        /// <param name="text">The error text.</param>
        /// <returns>The text to show.</returns>
        public static string GetDisplayText(string text)
        {
            if (string.IsNullOrEmpty(text) || !htmlTagSuppressed)
            {
                return text;
            }

            return HtmlTag.Replace(text, string.Empty);
        }
    }
}
