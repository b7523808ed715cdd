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

        /// <summary>
        /// Used for logging the work of the application's controllers.
        /// </summary>
        Application = 8,

        /// <summary>
        /// Used for logging business rules and domain data, e.g. kit information.
        /// </summary>
        Business = 9,

        /// <summary>
        /// Used for logging configuration and settings changes.
        /// </summary>
        Configuration = 10,

        /// <summary>
        /// Used for logging the setting up of views and view models.
        /// </summary>
        Setup = 11,

        /// <summary>
        /// Used for logging technical details such as file loading.
        /// </summary>
        Technical = 12,

        /// <summary>
        /// Used for tracing the end of methods.
        /// </summary>
        MethodExit = 13,

        /// <summary>
        /// Used for logging how the application is used.
        /// </summary>
        Usage = 14,

        /// <summary>
        /// Used for messages meant for development and debugging.
        /// </summary>
        Debug = 15,

        /// <summary>
        /// Used for informational messages of the application.
        /// </summary>
        Information = 16,

        /// <summary>
        /// Used for warnings of the application.
        /// </summary>
        Warning = 17,

        /// <summary>
        /// Used for errors of the application.
        /// </summary>
        Error = 18,

        /// <summary>
        /// Used for critical events of the application, such as its start, and failures it cannot continue after.
        /// </summary>
        Critical = 19,

        /// <summary>
        /// Used for exceptions caught by the application.
        /// </summary>
        Exception = 20,
    }
}
