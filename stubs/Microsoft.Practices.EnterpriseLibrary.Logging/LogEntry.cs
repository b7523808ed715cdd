// Stand-in for Enterprise Library 5 Logging: the log entry that is formatted and written, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>
    /// One message to log, with its categories, priority, event id, severity and extra properties.
    /// </summary>
    [Serializable]
    public class LogEntry
    {
        private ICollection<string> categories = new List<string>();
        private IDictionary<string, object> extendedProperties;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogEntry"/> class, stamped with the current UTC time.
        /// </summary>
        public LogEntry()
        {
            this.Message = string.Empty;
            this.Title = string.Empty;
            this.Priority = -1;
            this.Severity = TraceEventType.Information;
            this.TimeStamp = DateTime.UtcNow;
            this.MachineName = Environment.MachineName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogEntry"/> class with one category.
        /// </summary>
        /// <param name="message">The message; its text is kept.</param>
        /// <param name="category">The category.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="title">The title.</param>
        /// <param name="properties">Extra properties, or null.</param>
        public LogEntry(object message, string category, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            : this(message, new[] { category }, priority, eventId, severity, title, properties)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogEntry"/> class with several categories.
        /// </summary>
        /// <param name="message">The message; its text is kept.</param>
        /// <param name="categories">The categories.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="title">The title.</param>
        /// <param name="properties">Extra properties, or null.</param>
        public LogEntry(object message, ICollection<string> categories, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            : this()
        {
            this.Message = message == null ? string.Empty : message.ToString();
            this.Categories = categories;
            this.Priority = priority;
            this.EventId = eventId;
            this.Severity = severity;
            this.Title = title ?? string.Empty;
            this.extendedProperties = properties;
        }

        /// <summary>Gets or sets the message text.</summary>
        public string Message { get; set; }

        /// <summary>Gets or sets the title.</summary>
        public string Title { get; set; }

        /// <summary>Gets or sets the priority.</summary>
        public int Priority { get; set; }

        /// <summary>Gets or sets the event id.</summary>
        public int EventId { get; set; }

        /// <summary>Gets or sets the severity.</summary>
        public TraceEventType Severity { get; set; }

        /// <summary>Gets the severity as text.</summary>
        public string LoggedSeverity
        {
            get { return this.Severity.ToString(); }
        }

        /// <summary>Gets or sets the time the entry was made (UTC).</summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>Gets or sets the name of the machine the entry was made on.</summary>
        public string MachineName { get; set; }

        /// <summary>Gets or sets the categories; null is taken as none.</summary>
        public ICollection<string> Categories
        {
            get { return this.categories; }
            set { this.categories = value ?? new List<string>(); }
        }

        /// <summary>Gets the categories as an array.</summary>
        public string[] CategoriesStrings
        {
            get { return this.categories.ToArray(); }
        }

        /// <summary>Gets or sets the extra properties; created empty on first read.</summary>
        public IDictionary<string, object> ExtendedProperties
        {
            get
            {
                if (this.extendedProperties == null)
                {
                    this.extendedProperties = new Dictionary<string, object>();
                }

                return this.extendedProperties;
            }

            set
            {
                this.extendedProperties = value;
            }
        }

        /// <summary>
        /// Returns a one-line text of the entry.
        /// </summary>
        /// <returns>Time stamp, categories, severity and message.</returns>
        public override string ToString()
        {
            return string.Format(
                System.Globalization.CultureInfo.InvariantCulture,
                "{0:o} [{1}] {2}: {3}",
                this.TimeStamp,
                string.Join(",", this.CategoriesStrings),
                this.LoggedSeverity,
                this.Message);
        }
    }
}
