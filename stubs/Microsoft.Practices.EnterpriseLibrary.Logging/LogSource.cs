// Stand-in for Enterprise Library 5 Logging: a named source that hands entries to its trace listeners, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>
    /// A named group of trace listeners with a level filter.
    /// </summary>
    public class LogSource : IDisposable
    {
        private readonly List<TraceListener> listeners;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSource"/> class with no listeners, accepting all levels.
        /// </summary>
        /// <param name="name">The name.</param>
        public LogSource(string name)
            : this(name, Enumerable.Empty<TraceListener>(), SourceLevels.All)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSource"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="traceListeners">The listeners written to.</param>
        /// <param name="level">The levels passed on.</param>
        public LogSource(string name, IEnumerable<TraceListener> traceListeners, SourceLevels level)
            : this(name, traceListeners, level, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSource"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="traceListeners">The listeners written to.</param>
        /// <param name="level">The levels passed on.</param>
        /// <param name="autoFlush">Whether listeners are flushed after each entry.</param>
        public LogSource(string name, IEnumerable<TraceListener> traceListeners, SourceLevels level, bool autoFlush)
        {
            this.Name = name;
            this.listeners = new List<TraceListener>(traceListeners ?? Enumerable.Empty<TraceListener>());
            this.Level = level;
            this.AutoFlush = autoFlush;
        }

        /// <summary>Gets the name.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the listeners.</summary>
        public IEnumerable<TraceListener> Listeners
        {
            get { return this.listeners; }
        }

        /// <summary>Gets the levels passed on.</summary>
        public SourceLevels Level { get; private set; }

        /// <summary>Gets or sets whether listeners are flushed after each entry.</summary>
        public bool AutoFlush { get; set; }

        /// <summary>
        /// Writes <paramref name="logEntry"/> to every listener, if the level lets it through.
        /// </summary>
        /// <param name="eventType">The severity.</param>
        /// <param name="id">The event id.</param>
        /// <param name="logEntry">The entry.</param>
        public void TraceData(TraceEventType eventType, int id, LogEntry logEntry)
        {
            if (((int)this.Level & (int)eventType) == 0)
            {
                return;
            }

            var eventCache = new TraceEventCache();
            foreach (TraceListener listener in this.listeners)
            {
                if (listener.IsThreadSafe)
                {
                    this.WriteTo(listener, eventCache, eventType, id, logEntry);
                }
                else
                {
                    lock (listener)
                    {
                        this.WriteTo(listener, eventCache, eventType, id, logEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the listeners.
        /// </summary>
        public void Dispose()
        {
            foreach (TraceListener listener in this.listeners)
            {
                listener.Dispose();
            }
        }

        private void WriteTo(TraceListener listener, TraceEventCache eventCache, TraceEventType eventType, int id, LogEntry logEntry)
        {
            listener.TraceData(eventCache, this.Name, eventType, id, logEntry);
            if (this.AutoFlush)
            {
                listener.Flush();
            }
        }
    }
}
