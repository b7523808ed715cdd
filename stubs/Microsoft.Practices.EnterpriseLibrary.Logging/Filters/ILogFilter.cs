// Stand-in for Enterprise Library 5 Logging: the filter contract that every entry must pass, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.Filters
{
    /// <summary>
    /// Decides whether an entry is written.
    /// </summary>
    public interface ILogFilter
    {
        /// <summary>Gets the filter's name.</summary>
        string Name { get; }

        /// <summary>
        /// Returns true when <paramref name="log"/> may be written.
        /// </summary>
        /// <param name="log">The entry.</param>
        /// <returns>True to write the entry.</returns>
        bool Filter(LogEntry log);
    }
}
