using System;
using System.Collections.Generic;

namespace Device.ApplicationInterface.IO
{
    /// <summary>
    /// Watches the serial ports of the machine, on which cyclers can be connected.
    /// </summary>
    public interface ISerialPortScanner
    {
        /// <summary>
        /// Raised when serial ports have appeared.
        /// </summary>
        event EventHandler<SerialPortChangedEventArgs> PortsAdded;

        /// <summary>
        /// Raised when serial ports have disappeared.
        /// </summary>
        event EventHandler<SerialPortChangedEventArgs> PortsRemoved;

        /// <summary>
        /// Gets the names of the serial ports present now.
        /// </summary>
        IEnumerable<string> PortIds { get; }
    }
}
