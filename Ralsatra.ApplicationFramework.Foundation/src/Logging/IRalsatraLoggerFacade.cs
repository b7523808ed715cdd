// $Id$
using System;
using System.Collections.Generic;
using System.Linq;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Provides a unified way to interact with one or more underlying message loggers.
    /// </summary>
    public interface IRalsatraLoggerFacade
    {
        /// <summary>
        /// Logs the given message text as a string of a given category and priority.
        /// </summary>
        /// <param name="level">The level to be logged.</param>
        /// <param name="category">The category of the message to be logged.</param>
        /// <param name="messageWrapper">The message to submit to the underlying logging system.</param>
        void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper);

        /// <summary>
        /// Logs the given exception using the exception body from the Exception and category as specified.
        /// </summary>
        /// <param name="category">The category of the message to be logged.</param>
        /// <param name="ex">The exception thrown.</param>
        void Log(RalsatraLogCategory category, Exception ex);

        /// <summary>
        /// Checks wether an output of a entry with the specified level and category would be logged in at least 1 output.
        /// </summary>
        /// <param name="level">level of the entry in question</param>
        /// <param name="category">category of the entry in question</param>
        /// <returns>true, if the entry would be logged into an output, otherwise false</returns>
        bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category);

        /// <summary>
        /// Registers a sink to receive log entries. 
        /// </summary>
        /// <param name="sink">sink to be registered</param>
        /// <param name="logSinkConfigurations">configuration for the sink.</param>
        void RegisterLogSink(ILogSink sink, IList<RalsatraLogSinkConfiguration> logSinkConfigurations);

        /// <summary>
        /// Removes a registration for a sink.
        /// </summary>
        /// <param name="sink">sink to unregister</param>
        void UnregisterLogSink(ILogSink sink);
    }
}
