namespace Device.ApplicationInterface.ExpectedInterfaces
{
    /// <summary>
    /// Logger that the device driver expects the application to provide. Every entry is written in the
    /// scope of the instrument named by <see cref="InstrumentScopeIdentifier"/>.
    /// </summary>
    public interface IDeviceLogger
    {
        /// <summary>
        /// Gets or sets the identifier (the serial number) of the instrument the entries belong to.
        /// </summary>
        string InstrumentScopeIdentifier { get; set; }

        /// <summary>
        /// Writes a debug entry.
        /// </summary>
        /// <param name="message">The message.</param>
        void Debug(string message);

        /// <summary>
        /// Writes an information entry.
        /// </summary>
        /// <param name="message">The message.</param>
        void Info(string message);

        /// <summary>
        /// Writes a warning entry.
        /// </summary>
        /// <param name="message">The message.</param>
        void Warn(string message);

        /// <summary>
        /// Writes an error entry.
        /// </summary>
        /// <param name="message">The message.</param>
        void Error(string message);

        /// <summary>
        /// Writes an error entry from a composite format and its arguments.
        /// </summary>
        /// <param name="format">The composite format.</param>
        /// <param name="args">The arguments of the format.</param>
        void ErrorFormat(string format, params object[] args);
    }
}
