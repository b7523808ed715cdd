namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Class to write hardware related log data to file
    /// </summary>
    public class HardwareLogSink : LogSinkBase
    {
        /// <summary>
        /// Return the type of log sink
        /// </summary>
        public override RalsatraLogDestination LogDestination
        {
            // Picks the "Hardware" file name suffix unless it is overridden.
            get { return RalsatraLogDestination.Hardware; }
        }
    }
}
