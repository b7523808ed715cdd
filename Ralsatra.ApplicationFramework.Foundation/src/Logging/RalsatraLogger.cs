using System;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// The application's logger, for code that runs before or outside the container
    /// (the bootstrapper, start and shutdown).
    /// </summary>
    public static class RalsatraLogger
    {
        /// <summary>
        /// Guards the creation of the logger.
        /// </summary>
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// The logger in use.
        /// </summary>
        private static IRalsatraLoggerFacade logger;

        /// <summary>
        /// Gets or sets the logger written to; unless one is set, an <see cref="EnterpriseLibraryLoggerAdapter"/>
        /// with the default log sinks is made when first used.
        /// </summary>
        public static IRalsatraLoggerFacade Logger
        {
            get
            {
                lock (SyncRoot)
                {
                    return logger ?? (logger = new EnterpriseLibraryLoggerAdapter());
                }
            }

            set
            {
                lock (SyncRoot)
                {
                    logger = value;
                }
            }
        }

        /// <summary>
        /// Logs a message.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="category">The category.</param>
        /// <param name="message">The message.</param>
        public static void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase message)
        {
            Logger.Log(level, category, message);
        }

        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="exception">The exception.</param>
        public static void Log(RalsatraLogCategory category, Exception exception)
        {
            Logger.Log(category, exception);
        }
    }
}
