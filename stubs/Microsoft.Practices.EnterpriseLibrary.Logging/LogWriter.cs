// Stand-in for Enterprise Library 5 Logging: the writer that routes entries through filters to the category sources, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

    /// <summary>
    /// Writes log entries.
    /// </summary>
    public abstract class LogWriter : IDisposable
    {
        /// <summary>
        /// Writes <paramref name="log"/> to the sources of its categories.
        /// </summary>
        /// <param name="log">The entry.</param>
        public abstract void Write(LogEntry log);

        /// <summary>
        /// Releases the sources.
        /// </summary>
        public abstract void Dispose();
    }

    /// <summary>
    /// The <see cref="LogWriter"/> that passes an entry through the filters and then to the source
    /// of each of its categories, the all-events source, and, for unmatched entries, the
    /// not-processed source.
    /// </summary>
    public class LogWriterImpl : LogWriter
    {
        private readonly ILogFilter[] filters;
        private readonly IDictionary<string, LogSource> traceSources;
        private readonly LogSource allEventsTraceSource;
        private readonly LogSource notProcessedTraceSource;
        private readonly LogSource errorsTraceSource;
        private readonly string defaultCategory;
        private readonly bool tracingEnabled;
        private readonly bool logWarningsWhenNoCategoriesMatch;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogWriterImpl"/> class.
        /// </summary>
        /// <param name="filters">Filters every entry must pass.</param>
        /// <param name="traceSources">Sources by category name.</param>
        /// <param name="allEventsTraceSource">Source that receives every entry.</param>
        /// <param name="notProcessedTraceSource">Source for entries no category source took.</param>
        /// <param name="errorsTraceSource">Source for failures while writing.</param>
        /// <param name="defaultCategory">Category whose source takes categories that have no source.</param>
        /// <param name="tracingEnabled">Whether writing is on.</param>
        /// <param name="logWarningsWhenNoCategoriesMatch">Whether an unmatched entry is reported to the errors source.</param>
        public LogWriterImpl(
            ILogFilter[] filters,
            IDictionary<string, LogSource> traceSources,
            LogSource allEventsTraceSource,
            LogSource notProcessedTraceSource,
            LogSource errorsTraceSource,
            string defaultCategory,
            bool tracingEnabled,
            bool logWarningsWhenNoCategoriesMatch)
        {
            this.filters = filters ?? new ILogFilter[0];
            this.traceSources = traceSources ?? new Dictionary<string, LogSource>();
            this.allEventsTraceSource = allEventsTraceSource;
            this.notProcessedTraceSource = notProcessedTraceSource;
            this.errorsTraceSource = errorsTraceSource;
            this.defaultCategory = defaultCategory;
            this.tracingEnabled = tracingEnabled;
            this.logWarningsWhenNoCategoriesMatch = logWarningsWhenNoCategoriesMatch;
        }

        /// <summary>Gets the sources by category name.</summary>
        public IDictionary<string, LogSource> TraceSources
        {
            get { return this.traceSources; }
        }

        /// <inheritdoc />
        public override void Write(LogEntry log)
        {
            if (log == null || !this.tracingEnabled || !this.filters.All(filter => filter.Filter(log)))
            {
                return;
            }

            try
            {
                var sources = new List<LogSource>();
                foreach (string category in log.Categories)
                {
                    LogSource source;
                    if (this.traceSources.TryGetValue(category, out source)
                        || (this.defaultCategory != null && this.traceSources.TryGetValue(this.defaultCategory, out source)))
                    {
                        if (!sources.Contains(source))
                        {
                            sources.Add(source);
                        }
                    }
                }

                foreach (LogSource source in sources)
                {
                    source.TraceData(log.Severity, log.EventId, log);
                }

                if (this.allEventsTraceSource != null)
                {
                    this.allEventsTraceSource.TraceData(log.Severity, log.EventId, log);
                }

                if (sources.Count == 0)
                {
                    if (this.notProcessedTraceSource != null)
                    {
                        this.notProcessedTraceSource.TraceData(log.Severity, log.EventId, log);
                    }

                    if (this.logWarningsWhenNoCategoriesMatch)
                    {
                        this.ReportError(
                            TraceEventType.Warning,
                            string.Format(CultureInfo.InvariantCulture, "No log source for the categories '{0}' of the entry: {1}", string.Join(", ", log.CategoriesStrings), log.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                this.ReportError(TraceEventType.Error, "Writing a log entry failed: " + ex + Environment.NewLine + log);
            }
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            foreach (LogSource source in this.traceSources.Values)
            {
                source.Dispose();
            }

            if (this.allEventsTraceSource != null)
            {
                this.allEventsTraceSource.Dispose();
            }

            if (this.notProcessedTraceSource != null)
            {
                this.notProcessedTraceSource.Dispose();
            }

            if (this.errorsTraceSource != null)
            {
                this.errorsTraceSource.Dispose();
            }
        }

        private void ReportError(TraceEventType severity, string message)
        {
            if (this.errorsTraceSource == null)
            {
                return;
            }

            try
            {
                var entry = new LogEntry(message, string.Empty, -1, 0, severity, "Logging", null);
                this.errorsTraceSource.TraceData(severity, 0, entry);
            }
            catch (Exception)
            {
                // A failing errors source must not take the caller down with it.
            }
        }
    }
}
