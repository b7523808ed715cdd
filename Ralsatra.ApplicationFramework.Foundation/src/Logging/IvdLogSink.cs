namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Custom Log Sink for IVD Logging.
    /// </summary>
    public class IvdLogSink : LogSinkBase
    {
        #region LogSinkBase Implementation

        /// <summary>
        /// Gets the log destination
        /// </summary>
        public override RalsatraLogDestination LogDestination
        {
            get
            {
                // The IVD destination is also the key the adapter checks for the integrity service
                // and a non-default suffix.
                return RalsatraLogDestination.IVD;
            }
        }

        /// <summary>
        /// Creates a configured instance of <see cref="LogFileFormatter"/>.
        /// The user name is part of each log message output for IVD Logging.
        /// </summary>
        /// <returns>A new instance of <see cref="LogFileFormatter"/></returns>
        protected override LogFileFormatter CreateLogFileFormatter()
        {
            var result = base.CreateLogFileFormatter();
            // Only this sink writes the user name, so the user name set on other formatters is
            // kept but never written.
            result.IncludeCurrentUserName = true;
            return result;
        }

        #endregion
    }
}
