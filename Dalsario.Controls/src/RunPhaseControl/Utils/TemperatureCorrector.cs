namespace Dalsario.Controls.RunPhaseControl.Utils
{
    using System;
    using Dalsario.Infrastructure.Resources;

    /// <summary>
    /// Keeps a temperature chosen on a step's temperature bar within the temperatures the cycler
    /// allows.
    /// </summary>
    public static class TemperatureCorrector
    {
        /// <summary>
        /// Holds the temperature between <see cref="ConstantValues.MinAllowedTemperature"/> and
        /// <see cref="ConstantValues.MaxAllowedTemperature"/>.
        /// </summary>
        /// <param name="temperature">The temperature.</param>
        /// <returns>The allowed temperature nearest to it.</returns>
        public static double CorrectTemperature(double temperature)
        {
            if (double.IsNaN(temperature))
            {
                return ConstantValues.MinAllowedTemperature;
            }

            return Math.Min(Math.Max(temperature, ConstantValues.MinAllowedTemperature), ConstantValues.MaxAllowedTemperature);
        }

        /// <summary>
        /// Holds the temperature within the allowed range; no temperature gives the lowest allowed one.
        /// </summary>
        /// <param name="temperature">The temperature, or null.</param>
        /// <returns>The allowed temperature nearest to it.</returns>
        public static double CorrectTemperature(double? temperature)
        {
            return CorrectTemperature(temperature ?? ConstantValues.MinAllowedTemperature);
        }
    }
}
