using System.Configuration;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// The configuration section of the log levels, e.g.
    /// <c>&lt;LogConfiguration mainLogLevel="Information" hardwareLogLevel="Warning" /&gt;</c>,
    /// declared in configSections with this type.
    /// </summary>
    public class LogConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Gets or sets the highest level written to the main log.
        /// </summary>
        [ConfigurationProperty("mainLogLevel", DefaultValue = RalsatraLogLevel.Information)]
        public RalsatraLogLevel MainLogLevel
        {
            get { return (RalsatraLogLevel)this["mainLogLevel"]; }
            set { this["mainLogLevel"] = value; }
        }

        /// <summary>
        /// Gets or sets the highest level written to the hardware log.
        /// </summary>
        [ConfigurationProperty("hardwareLogLevel", DefaultValue = RalsatraLogLevel.Information)]
        public RalsatraLogLevel HardwareLogLevel
        {
            get { return (RalsatraLogLevel)this["hardwareLogLevel"]; }
            set { this["hardwareLogLevel"] = value; }
        }
    }
}
