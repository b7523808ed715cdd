namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// The time stamp layout of <see cref="LogFileFormatter"/>.
    /// </summary>
    public partial class LogFileFormatter
    {
        /// <summary>
        /// The layout of the time stamp each log line starts with: the invariant culture's general
        /// date and long time, as <see cref="Format"/> writes it.
        /// </summary>
        public const string DateTimeFormat = "MM/dd/yyyy HH:mm:ss";
    }
}
