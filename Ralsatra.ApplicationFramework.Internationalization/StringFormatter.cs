namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Formats texts with their arguments. A text given without arguments is returned as it is, so
    /// that texts holding braces need no escaping.
    /// </summary>
    public static class StringFormatter
    {
        /// <summary>
        /// Formats a text with its arguments using the given format provider.
        /// </summary>
        /// <param name="formatProvider">The culture or format provider.</param>
        /// <param name="format">The text with placeholders.</param>
        /// <param name="args">The arguments.</param>
        /// <returns>The formatted text.</returns>
        public static string Format(IFormatProvider formatProvider, string format, params object[] args)
        {
            if (format == null || args == null || args.Length == 0)
            {
                return format;
            }

            return string.Format(formatProvider, format, args);
        }

        /// <summary>
        /// Formats a text with its arguments using the current culture.
        /// </summary>
        /// <param name="format">The text with placeholders.</param>
        /// <param name="args">The arguments.</param>
        /// <returns>The formatted text.</returns>
        public static string Format(string format, params object[] args)
        {
            return Format(CultureInfo.CurrentCulture, format, args);
        }
    }
}
