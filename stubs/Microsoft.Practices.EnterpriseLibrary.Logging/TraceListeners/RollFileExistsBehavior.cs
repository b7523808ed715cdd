// Stand-in for Enterprise Library 5 Logging: the choices for rolling a log file, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    /// <summary>
    /// What a roll does when the archive file name is already taken.
    /// </summary>
    public enum RollFileExistsBehavior
    {
        /// <summary>The existing archive file is replaced.</summary>
        Overwrite,

        /// <summary>A counter is added to the new archive file name.</summary>
        Increment,
    }

    /// <summary>
    /// How often a log file rolls regardless of its size.
    /// </summary>
    public enum RollInterval
    {
        /// <summary>Never by time.</summary>
        None,

        /// <summary>Every minute.</summary>
        Minute,

        /// <summary>Every hour.</summary>
        Hour,

        /// <summary>Every day.</summary>
        Day,

        /// <summary>Every week.</summary>
        Week,

        /// <summary>Every month.</summary>
        Month,

        /// <summary>Every year.</summary>
        Year,

        /// <summary>At midnight.</summary>
        Midnight,
    }
}
