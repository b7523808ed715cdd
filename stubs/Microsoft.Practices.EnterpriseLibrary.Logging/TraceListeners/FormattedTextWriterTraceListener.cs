// Stand-in for Enterprise Library 5 Logging: the text writer trace listener that formats log entries, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    using System.Diagnostics;
    using System.IO;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

    /// <summary>
    /// A <see cref="TextWriterTraceListener"/> that writes each <see cref="LogEntry"/> as the text
    /// its <see cref="Formatter"/> makes of it.
    /// </summary>
    public class FormattedTextWriterTraceListener : TextWriterTraceListener
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedTextWriterTraceListener"/> class with no writer.
        /// </summary>
        public FormattedTextWriterTraceListener()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedTextWriterTraceListener"/> class with no writer.
        /// </summary>
        /// <param name="formatter">The formatter.</param>
        public FormattedTextWriterTraceListener(ILogFormatter formatter)
        {
            this.Formatter = formatter;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedTextWriterTraceListener"/> class writing to a stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="formatter">The formatter.</param>
        public FormattedTextWriterTraceListener(Stream stream, ILogFormatter formatter)
            : base(stream)
        {
            this.Formatter = formatter;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedTextWriterTraceListener"/> class writing to a text writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="formatter">The formatter.</param>
        public FormattedTextWriterTraceListener(TextWriter writer, ILogFormatter formatter)
            : base(writer)
        {
            this.Formatter = formatter;
        }

        /// <summary>
        /// Gets or sets the formatter; without one an entry is written as its own text.
        /// </summary>
        public ILogFormatter Formatter { get; set; }

        /// <summary>
        /// Writes a <see cref="LogEntry"/> formatted, anything else as the base listener does.
        /// </summary>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            if (this.Filter != null && !this.Filter.ShouldTrace(eventCache, source, eventType, id, null, null, data, null))
            {
                return;
            }

            var logEntry = data as LogEntry;
            if (logEntry != null)
            {
                this.WriteLine(this.Formatter != null ? this.Formatter.Format(logEntry) : logEntry.ToString());
            }
            else
            {
                base.TraceData(eventCache, source, eventType, id, data);
            }
        }
    }
}
