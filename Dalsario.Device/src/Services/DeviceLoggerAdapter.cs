namespace Dalsario.Device.Services
{
    using System.Globalization;
    using global::Device.ApplicationInterface.ExpectedInterfaces;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Hands the log lines of the cycler driver (<see cref="IDeviceLogger"/>) on to the program's logger,
    /// in the hardware communication category, each line led by the instrument it concerns.
    /// </summary>
    public class DeviceLoggerAdapter : IDeviceLogger
    {
        /// <summary>
        /// The program's logger.
        /// </summary>
        private readonly IRalsatraLoggerFacade logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceLoggerAdapter"/> class.
        /// </summary>
        /// <param name="logger">The program's logger.</param>
        public DeviceLoggerAdapter(IRalsatraLoggerFacade logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Gets or sets the identifier of the instrument (its serial number) that leads each line.
        /// </summary>
        public string InstrumentScopeIdentifier { get; set; }

        /// <inheritdoc />
        public void Debug(string message)
        {
            this.Log(RalsatraLogLevel.Verbose, message);
        }

        /// <inheritdoc />
        public void Info(string message)
        {
            this.Log(RalsatraLogLevel.Information, message);
        }

        /// <inheritdoc />
        public void Warn(string message)
        {
            this.Log(RalsatraLogLevel.Warning, message);
        }

        /// <inheritdoc />
        public void Error(string message)
        {
            this.Log(RalsatraLogLevel.Error, message);
        }

        /// <inheritdoc />
        public void ErrorFormat(string format, params object[] args)
        {
            this.Log(RalsatraLogLevel.Error, StringFormatter.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes one line, led by the instrument, if the logger takes lines of that level.
        /// </summary>
        /// <param name="level">The level of the line.</param>
        /// <param name="message">The text of the driver.</param>
        private void Log(RalsatraLogLevel level, string message)
        {
            if (!this.logger.IsLogEnabled(level, RalsatraLogCategory.HardwareCommunication))
            {
                return;
            }

            var line = string.IsNullOrEmpty(this.InstrumentScopeIdentifier)
                ? message
                : "[" + this.InstrumentScopeIdentifier + "] " + message;
            this.logger.Log(level, RalsatraLogCategory.HardwareCommunication, RalsatraMessage.CreateMessageWrapperForFixedValue(line));
        }
    }
}
