namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Setup log level and log file writing for persistence calls and database connection
    /// The log file name ends with -Persistence.log
    /// </summary>
    public class PersistenceLogSink : LogSinkBase
    {
        /// <summary>
        /// Return the type of log sink
        /// </summary>
        public override RalsatraLogDestination LogDestination
        {
            // Picks the "Persistence" file name suffix unless it is overridden.
            get { return RalsatraLogDestination.Persistence; }
        }
    }
}
