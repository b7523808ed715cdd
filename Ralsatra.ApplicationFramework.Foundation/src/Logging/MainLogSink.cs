namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Setup log level and log file writing for main application
    /// The log file name ends with -Main.log
    /// </summary>
    public class MainLogSink : LogSinkBase
    {
        /// <summary>
        /// Return the type of log sink
        /// </summary>
        public override RalsatraLogDestination LogDestination
        {
            // Picks the "Main" file name suffix unless it is overridden.
            get { return RalsatraLogDestination.Main; }
        }
    }
}
