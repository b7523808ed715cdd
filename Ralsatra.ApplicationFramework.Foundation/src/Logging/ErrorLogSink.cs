namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Custom Log Sink for Error Logging.
    /// </summary>
    public class ErrorLogSink : LogSinkBase
    {
        #region LogSinkBase Implementation
        /// <summary>
        /// Gets the log destination.
        /// </summary>
        public override RalsatraLogDestination LogDestination
        {
            get
            {
                // Names the destination that chooses this sink's file and any non-default suffix
                // mapping.
                return RalsatraLogDestination.Error;
            }
        }
        #endregion
    }
}
