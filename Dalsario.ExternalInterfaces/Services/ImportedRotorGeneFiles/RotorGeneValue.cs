namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Reads the values of Rotor-Gene files, which are written as text: numbers with a decimal
    /// point (or comma), flags as "True"/"False", "1"/"0" or "Yes"/"No", lists separated by ';'.
    /// </summary>
    public static class RotorGeneValue
    {
        /// <summary>
        /// Reads a number; <c>null</c> for an empty or unreadable text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The number.</returns>
        public static double? ToDouble(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            double value;
            var normalized = text.Trim().Replace(',', '.');
            return double.TryParse(normalized, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : (double?)null;
        }

        /// <summary>
        /// Reads a whole number; <c>null</c> for an empty or unreadable text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The number.</returns>
        public static int? ToInt(string text)
        {
            var value = ToDouble(text);
            return value.HasValue ? (int?)Math.Round(value.Value) : null;
        }

        /// <summary>
        /// Reads a flag; <c>false</c> for an empty or unreadable text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The flag.</returns>
        public static bool ToBool(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            var trimmed = text.Trim();
            return trimmed.Equals("true", StringComparison.OrdinalIgnoreCase)
                || trimmed.Equals("yes", StringComparison.OrdinalIgnoreCase)
                || trimmed == "1"
                || trimmed == "-1";
        }

        /// <summary>
        /// Reads a list of numbers separated by ';' (unreadable entries are left out).
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The numbers.</returns>
        public static IList<double> ToDoubles(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return new List<double>();
            }

            return text.Split(';').Select(ToDouble).Where(v => v.HasValue).Select(v => v.Value).ToList();
        }

        /// <summary>
        /// Reads a list of names separated by ';' (empty entries are left out).
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The names.</returns>
        public static IList<string> ToNames(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return new List<string>();
            }

            return text.Split(';').Select(n => n.Trim()).Where(n => n.Length > 0).ToList();
        }
    }
}
