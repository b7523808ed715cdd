using System;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Utility
{
    public static class PercentageToDecimalConverter
    {
        /// <summary>
        /// Converts the percentage to decimal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="decimalPlaces">The decimal places.</param>
        public static double ConvertPercentageToDecimal(this double value, int? decimalPlaces)
        {
            // The result is rounded only when decimal places are given. For example, 12.345 with 2
            // places gives 0.12.
            var convertedValue = value / 100;

            if (decimalPlaces.HasValue)
            {
                convertedValue = Math.Round(convertedValue, decimalPlaces.Value);  
            }

            return convertedValue;
        }

        /// <summary>
        /// Converts the decimal to percentage.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="decimalPlaces">The decimal places.</param>
        public static double ConvertDecimalToPercentage(this double value, int? decimalPlaces)
        {
            // For example, 0.12345 with 1 place gives 12.3; Math.Round uses banker's rounding at
            // exact midpoints.
            var convertedValue =  value * 100;

            if (decimalPlaces.HasValue)
            {
                convertedValue = Math.Round(convertedValue, decimalPlaces.Value);  
            }

            return convertedValue;
        }
    }
}
