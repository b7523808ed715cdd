namespace Dalsario.AnalysisLibrary.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converts sample name object to font style.
    /// </summary>
    public class SampleNameToFontStyleConverter : IValueConverter
    {
        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The sample name.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>
        /// A Font Style for the text.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a string or null. Any other type is rejected below.
            string sampleName = value as string;

            // Non-string values throw instead of falling back to a style.
            if (value != null && sampleName == null)
            {
                throw new InvalidOperationException();
            }

            // Null and the empty string both reach this check. An
            // unnamed sample is shown in italics.
            if (string.IsNullOrEmpty(sampleName))
            {
                return FontStyles.Italic;
            }

            return FontStyles.Normal;
        }

        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Nothing.  Not implemented.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding is one-way only, so any attempt to write back throws.
            throw new System.NotImplementedException();
        }
    }
}
