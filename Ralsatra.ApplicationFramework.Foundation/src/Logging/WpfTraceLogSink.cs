namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Implementation of a Trace Listener that sends logging to the WPF trace.
    /// </summary>
    public class WpfTraceLogSink : LogSinkBase
    {
        /// <summary>
        /// Gets the log destination
        /// </summary>
        public override RalsatraLogDestination LogDestination
        {
            // Fixed destination for every entry written through this sink; the routing itself is
            // left to the shared base class.
            get { return RalsatraLogDestination.WpfTrace; }
        }
    }
}
