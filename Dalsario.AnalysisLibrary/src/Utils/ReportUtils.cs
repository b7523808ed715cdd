namespace Dalsario.AnalysisLibrary.Utils
{
    using System.Globalization;

    /// <summary>
    /// Formats values for the analysis settings of a report.
    /// </summary>
    public static class ReportUtils
    {
        /// <summary>
        /// Marks a formatted value as an upper limit, for example "0.5" becomes "&lt; 0.5". A value
        /// shown as "N/A" stays as it is.
        /// </summary>
        /// <param name="formattedValue">The formatted value.</param>
        /// <returns>The value with a "smaller than" sign in front.</returns>
        public static string FormatSmallerThan(string formattedValue)
        {
            if (string.IsNullOrEmpty(formattedValue) || formattedValue == "N/A")
            {
                return formattedValue;
            }

            return "< " + formattedValue;
        }

        /// <summary>
        /// Formats a fraction as a percentage in the given culture, for example 0.05 gives "5 %";
        /// a missing value gives the replacement text.
        /// </summary>
        /// <param name="fraction">The fraction, 1 being 100 %.</param>
        /// <param name="replacementText">The text shown for a missing value.</param>
        /// <param name="culture">The culture that formats the number.</param>
        /// <returns>The formatted percentage.</returns>
        public static string FormatPercentage(double? fraction, string replacementText, CultureInfo culture)
        {
            if (!fraction.HasValue)
            {
                return replacementText;
            }

            return fraction.Value.ToString("P0", culture);
        }
    }
}
