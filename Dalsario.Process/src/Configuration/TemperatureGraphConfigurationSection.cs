namespace Dalsario.Process.Configuration
{
    using System.Configuration;

    /// <summary>
    /// The application configuration section "temperatureGraphConfigurationSection" of the run's
    /// temperature chart: <c>&lt;temperatureGraphConfigurationSection additionalTemperaturesEnabled="true" /&gt;</c>.
    /// </summary>
    public class TemperatureGraphConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Gets a value indicating whether the chart also shows the ambient and chamber temperatures.
        /// </summary>
        [ConfigurationProperty("additionalTemperaturesEnabled", DefaultValue = false)]
        public bool AdditionalTemperaturesEnabled
        {
            get { return (bool)this["additionalTemperaturesEnabled"]; }
        }
    }
}
