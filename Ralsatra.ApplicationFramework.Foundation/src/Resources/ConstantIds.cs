namespace Ralsatra.ApplicationFramework.Foundation.Resources
{
    /// <summary>
    /// Fixed texts of the trace listener; not localized.
    /// </summary>
    public static class ConstantIds
    {
        /// <summary>
        /// The start of trace messages of the composite application library, which are logged as verbose.
        /// </summary>
        public const string TraceListener_Prism = "Microsoft.Practices.Composite";

        /// <summary>
        /// The start of WPF's own trace messages, which are not logged.
        /// </summary>
        public const string TraceListener_WPF = "System.Windows";

        /// <summary>
        /// The header of a traced message: source, event type and id.
        /// </summary>
        public const string TraceListenerLogHeaderFormat = "{0} {1}: {2} : ";
    }
}
