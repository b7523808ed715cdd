// Stand-in for Enterprise Library 5 Logging: the formatter contract and base class that turn an entry into text, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    /// <summary>
    /// Turns a log entry into text.
    /// </summary>
    public interface ILogFormatter
    {
        /// <summary>
        /// Formats <paramref name="log"/>.
        /// </summary>
        /// <param name="log">The entry.</param>
        /// <returns>The text to write.</returns>
        string Format(LogEntry log);
    }

    /// <summary>
    /// Base class of formatters.
    /// </summary>
    public abstract class LogFormatter : ILogFormatter
    {
        /// <inheritdoc />
        public abstract string Format(LogEntry log);
    }
}
