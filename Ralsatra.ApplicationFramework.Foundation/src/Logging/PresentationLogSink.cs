namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Setup log level and log file writing for presentation
    /// The log file name ends with -Presentation.log
    /// </summary>
    public class PresentationLogSink : LogSinkBase
    {
        /// <summary>
        /// Return the type of log sink
        /// </summary>
        public override RalsatraLogDestination LogDestination
        {
            // Picks the "Presentation" file name suffix unless it is overridden.
            get { return RalsatraLogDestination.Presentation; }
        }
    }
}
