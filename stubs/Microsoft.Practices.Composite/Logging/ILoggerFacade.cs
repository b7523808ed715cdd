// Stand-in for Prism 2 (Microsoft.Practices.Composite): the logger contract, its categories and priorities; written from this program's calls.
namespace Microsoft.Practices.Composite.Logging
{
    using System;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// The category of a log entry.
    /// </summary>
    public enum Category
    {
        /// <summary>Debugging information.</summary>
        Debug,

        /// <summary>An exception.</summary>
        Exception,

        /// <summary>Information.</summary>
        Info,

        /// <summary>A warning.</summary>
        Warn
    }

    /// <summary>
    /// The priority of a log entry.
    /// </summary>
    public enum Priority
    {
        /// <summary>No priority.</summary>
        None,

        /// <summary>High priority.</summary>
        High,

        /// <summary>Medium priority.</summary>
        Medium,

        /// <summary>Low priority.</summary>
        Low
    }

    /// <summary>
    /// Writes log entries.
    /// </summary>
    public interface ILoggerFacade
    {
        /// <summary>
        /// Writes a log entry.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category.</param>
        /// <param name="priority">The priority.</param>
        void Log(string message, Category category, Priority priority);
    }

    /// <summary>
    /// Writes log entries as lines to a text writer (the console by default).
    /// </summary>
    public class TextLogger : ILoggerFacade
    {
        private readonly TextWriter writer;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextLogger"/> class on the console.
        /// </summary>
        public TextLogger()
            : this(Console.Out)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextLogger"/> class.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public TextLogger(TextWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            this.writer = writer;
        }

        /// <inheritdoc />
        public void Log(string message, Category category, Priority priority)
        {
            this.writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{1}: {2}. Priority: {3}. Timestamp:{0:u}.", DateTime.Now, category.ToString().ToUpper(CultureInfo.InvariantCulture), message, priority));
        }
    }
}
