// Stand-in for Enterprise Library 5 Logging: the log entry of a traced method call, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.PolicyInjection
{
    using System;

    /// <summary>
    /// A log entry describing a method call: its type, method, return value and timing.
    /// </summary>
    [Serializable]
    public class TraceLogEntry : LogEntry
    {
        /// <summary>Gets or sets the name of the type whose method was called.</summary>
        public string TypeName { get; set; }

        /// <summary>Gets or sets the name of the called method.</summary>
        public string MethodName { get; set; }

        /// <summary>Gets or sets the return value as text.</summary>
        public string ReturnValue { get; set; }

        /// <summary>Gets or sets the call stack, when collected.</summary>
        public string CallStack { get; set; }

        /// <summary>Gets or sets the exception thrown by the call, if any.</summary>
        public Exception Exception { get; set; }

        /// <summary>Gets or sets how long the call took.</summary>
        public TimeSpan? CallTime { get; set; }
    }
}
