// $Id$
using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Ralsatra categories for log entries.
    /// </summary>
    public enum RalsatraLogCategory
    {
        /// <summary>
        /// Models log categories WPF Trace might choose to use.
        /// </summary>
        WpfTrace = 0,

        /// <summary>
        /// Used for logging user-related events.
        /// </summary>
        User = 1,

        /// <summary>
        /// Models logging categories used in the presentation layer.
        /// </summary>
        Presentation = 2,

        /// <summary>
        /// Models logging categories used in the service layer.
        /// </summary>
        Service = 3,

        /// <summary>
        /// Used for logging persistence-related messages.
        /// </summary>
        Persistence = 4,

        /// <summary>
        /// Used for logging hardware communication and instrument state machine changes.
        /// </summary>
        HardwareCommunication = 5,

        /// <summary>
        /// For all audittrail related logging
        /// </summary>
        AuditTrail = 6,

        /// <summary>
        /// Models all log contents that do not describe in the other categories.
        /// </summary>
        Other = 7,
    }
}
