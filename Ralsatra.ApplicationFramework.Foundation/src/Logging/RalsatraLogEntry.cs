using System;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// One entry handed to the <see cref="ILogSink"/>s.
    /// </summary>
    public class RalsatraLogEntry
    {
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        public RalsatraLogCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        public RalsatraLogLevel Level { get; set; }

        /// <summary>
        /// Gets or sets the message text.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the time the entry was made.
        /// </summary>
        public DateTime Timestamp { get; set; }
    }
}
