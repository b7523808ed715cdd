// $Id$
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Result of matching a log entry against the log filters.
    /// </summary>
    public enum LoglineMatch
    {
        /// <summary>
        /// All log filters validate true for an incoming log entry.
        /// </summary>
        Match,
        /// <summary>
        /// No log filter validates for the incoming log entry.
        /// </summary>
        NoMatch,
        /// <summary>
        /// None of the log filters validates for the incoming log entry.
        /// </summary>
        Unrecognized,
    }
}
