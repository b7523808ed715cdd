namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Log file writing for all not each tier specific log writing.
    /// The log file name ends with -Other.log
    /// </summary>
    public class OtherLogSink : LogSinkBase
    {
        /// <summary>
        /// Return the type of log sink
        /// </summary>
        public override RalsatraLogDestination LogDestination
        {
            // Picks the "Other" file name suffix, which is also the writer's default category.
            get { return RalsatraLogDestination.Other; }
        }
    }
}
