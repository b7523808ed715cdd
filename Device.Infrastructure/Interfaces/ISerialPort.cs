namespace Device.Infrastructure.Interfaces
{
    /// <summary>
    /// The serial line to a cycler. The driver reads and writes raw protocol bytes through it, so the real
    /// port can be replaced by another end of the line (e.g. a simulated cycler).
    /// </summary>
    public interface ISerialPort
    {
        /// <summary>
        /// Gets the name of the port; empty while it is closed.
        /// </summary>
        string PortName { get; }

        /// <summary>
        /// Gets a value indicating whether the port is open.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Gets or sets the time in milliseconds <see cref="Read"/> waits for the first byte.
        /// </summary>
        int ReadTimeout { get; set; }

        /// <summary>
        /// Opens the port with the given name.
        /// </summary>
        /// <param name="portName">The name of the port, e.g. "COM3".</param>
        void Open(string portName);

        /// <summary>
        /// Closes the port.
        /// </summary>
        void Close();

        /// <summary>
        /// Writes bytes to the port.
        /// </summary>
        /// <param name="buffer">The bytes.</param>
        /// <param name="offset">The index of the first byte to write.</param>
        /// <param name="count">The number of bytes to write.</param>
        void Write(byte[] buffer, int offset, int count);

        /// <summary>
        /// Reads the bytes received so far, up to <paramref name="count"/>; waits up to
        /// <see cref="ReadTimeout"/> milliseconds if none has arrived yet.
        /// </summary>
        /// <param name="buffer">The buffer to read into.</param>
        /// <param name="offset">The index in <paramref name="buffer"/> of the first byte read.</param>
        /// <param name="count">The largest number of bytes to read.</param>
        /// <returns>The number of bytes read; 0 if none arrived within the read timeout.</returns>
        int Read(byte[] buffer, int offset, int count);

        /// <summary>
        /// Drops the received bytes that have not been read yet.
        /// </summary>
        void DiscardInBuffer();
    }
}
