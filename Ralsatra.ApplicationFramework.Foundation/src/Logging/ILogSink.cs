// $Id$

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Specifies a sink to which log messages can be sent.
    /// </summary>
    public interface ILogSink
    {
        /// <summary>
        /// Emits a log entry to the sink by an unspecified logging mechanism.
        /// </summary>
        /// <param name="entry">The log entry.</param>
        void LogMessage(RalsatraLogEntry entry);
    }
}
