using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Ralsatra.ApplicationFramework.Foundation.Resources;
using static Ralsatra.ApplicationFramework.Foundation.Resources.LogMessages;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// A trace listener for logging purposes.
    /// </summary>
    public class RalsatraPresentationTraceListener : TraceListener
    {
        private readonly IRalsatraLoggerFacade logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraPresentationTraceListener"/> class
        /// with a given trace event logger for writing to.
        /// </summary>
        /// <param name="logger">The <see cref="IRalsatraLoggerFacade"/> that will log the messages.</param>
        public RalsatraPresentationTraceListener(IRalsatraLoggerFacade logger)
        {
            // Must be non-null, since every write path calls it without a check.
            this.logger = logger;
        }

        /// <summary>
        /// Overridden. Writes trace information, a data object and event information to the listener specific output.
        /// </summary>
        /// <param name="eventCache">A <see cref="TraceEventCache"/> object that contains the current process ID, thread ID, and stack trace information.</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="eventType">One of the <see cref="TraceEventType"/> values specifying the type of event that has caused the trace.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        [ComVisible(false)]
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
        {
            // Delegates with an empty message and null args, so the event still passes the filter
            // and the level mapping.
            TraceEvent(eventCache, source, eventType, id, string.Empty, null);
        }

        /// <summary>
        /// Overridden. Writes trace information, a message, and event information to the listener specific output.
        /// </summary>
        /// <param name="eventCache">A <see cref="TraceEventCache"/> object that contains the current process ID, thread ID, and stack trace information.</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="eventType">One of the <see cref="TraceEventType"/> values specifying the type of event that has caused the trace.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        /// <param name="message">A message to write.</param>
        [ComVisible(false)]
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            // Null args make the full overload use the message as-is rather than formatting it.
            TraceEvent(eventCache, source, eventType, id, message, null);
        }

        /// <summary>
        /// Overridden. Writes trace information, a message, a related activity identity and event information to the listener specific output.
        /// </summary>
        /// <param name="eventCache">A <see cref="TraceEventCache"/> object that contains the current process ID, thread ID, and stack trace information.</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="eventType">One of the <see cref="TraceEventType"/> values specifying the type of event that has caused the trace.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        /// <param name="format">A format string that contains zero or more format items, which correspond to objects in the <paramref name="args"/> array.</param>
        /// <param name="args">An object array containing zero or more objects to format.</param>
        [ComVisible(false)]
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            // The filter sees the unformatted format string and args, so it can reject an event
            // before any formatting cost is paid; a rejected event is never logged.
            if ((Filter != null) && !Filter.ShouldTrace(eventCache, source, eventType, id, format, args, null, null))
            {
                return;
            }

            string message;
            // Both shorter overloads pass null args, so their text is used verbatim and braces in
            // it are never parsed as format items.
            if (args != null)
            {
                message = StringFormatter.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
            }
            else
            {
                message = format;
            }

            string formattedMessage = FormatHeader(source, eventType, id) + message + FormatFooter(eventCache);

            // Setting the current log category - here all traces become WpfTrace category
            RalsatraLogCategory logCategory = RalsatraLogCategory.WpfTrace;

            // Converting from the System.Diagnostics.TraceEventType to the RalsatraLogLevel type
            RalsatraLogLevel logLevel = RalsatraLogLevel.Information;

            // Start, Stop, Suspend, Resume and Transfer have no case here and keep the Information
            // default.
            switch (eventType)
            {
                case TraceEventType.Critical:
                    logLevel = RalsatraLogLevel.Critical;
                    break;
                case TraceEventType.Error:
                    logLevel = RalsatraLogLevel.Error;
                    break;
                case TraceEventType.Warning:
                    logLevel = RalsatraLogLevel.Warning;
                    break;
                case TraceEventType.Information:
                    logLevel = RalsatraLogLevel.Information;
                    break;
                case TraceEventType.Verbose:
                    logLevel = RalsatraLogLevel.Verbose;
                    break;
            }

            bool writeLog = true;

            // Trace messages from Prism are logged as verbose.
            // Adjustment for WPF .Net 4.5  Prism trace messages are output as "Verbose" but also
            // have "PRISM" in the message.  So logging as verbose regardless of TraceEventType.
            if (message.StartsWith(ConstantIds.TraceListener_Prism, StringComparison.Ordinal))
            {
                logLevel = RalsatraLogLevel.Verbose;
            }
            else
            {
                // Messages carrying this prefix are dropped entirely, whatever their event type.
                if (message.StartsWith(ConstantIds.TraceListener_WPF, StringComparison.Ordinal))
                {
                    writeLog = false;
                }
            }

            if (writeLog)
            {
                // Only the bare message is logged; the header built above is not part of it.
                var message2 = new RalsatraMessage(MessageKeys.PresentationTraceListener_Format, message);
                // Writing the message - and only once
                logger.Log(logLevel, logCategory, message2);
            }

        }

        /// <summary>
        /// Formats the header of a trace message.
        /// </summary>
        /// <param name="source">The event source.</param>
        /// <param name="eventType">The log event type.</param>
        /// <param name="id">The unique identifier of the event.</param>
        /// <returns>Returns the formatted header.</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "OL: The fixed format rules are acceptable here. They are not meant for localization.")]
        private string FormatHeader(string source, TraceEventType eventType, int id)
        {
            // Invariant culture keeps the id and the header layout identical whatever the current
            // culture is.
            return StringFormatter.Format(System.Globalization.CultureInfo.InvariantCulture, ConstantIds.TraceListenerLogHeaderFormat, new object[] { source, eventType.ToString(), id });
        }

        /// <summary>
        /// Formats the footer of a trace message.
        /// </summary>
        /// <param name="eventCache">The trace event cache.</param>
        /// <returns>Returns the formatted footer.</returns>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "eventCache", Justification = "Method currently not used")]
        private string FormatFooter(TraceEventCache eventCache)
        {
            // The footer is always empty, so eventCache has no effect on the output.
            return string.Empty;
        }

        /// <summary>
        /// Writes the value of the object's <see cref="M:Object.ToString"/> method to the listener you create when you implement the <see cref="T:System.Diagnostics.TraceListener"/> class.
        /// </summary>
        /// <param name="message">A message to write.</param>
        public override void Write(string message)
        {
            // Plain writes bypass the filter and the level mapping and are always logged as Error.
            var message2 = new RalsatraMessage(MessageKeys.PresentationTraceListener_Format, message);
            logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.WpfTrace, message2);
        }

        /// <summary>
        /// Writes the value of the object's <see cref="M:Object.ToString"/> method to the listener you create when you implement the <see cref="T:System.Diagnostics.TraceListener"/> class, followed by a line terminator.
        /// </summary>
        /// <param name="message">A message to write.</param>
        public override void WriteLine(string message)
        {
            // Logged exactly as Write does; no line terminator is added, so the two calls give the
            // same entry.
            var message2 = new RalsatraMessage(MessageKeys.PresentationTraceListener_Format, message);
            logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.WpfTrace, message2);
        }
    }
}
