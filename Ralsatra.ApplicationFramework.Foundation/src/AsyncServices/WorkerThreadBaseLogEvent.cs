using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    /// <summary>
    /// The delegate the worker thread queues its log calls onto the dispatcher with.
    /// </summary>
    public abstract partial class WorkerThreadBase<TCompletedEvent, TCompletedEventArgs, TProgressEvent, TProgressEventArgs>
    {
        /// <summary>
        /// Writes one log entry.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="category">The category.</param>
        /// <param name="messageWrapper">The message.</param>
        protected delegate void LogEvent(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper);
    }
}
