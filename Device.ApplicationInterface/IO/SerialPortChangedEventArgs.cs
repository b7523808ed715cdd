using System;
using System.Collections.Generic;

namespace Device.ApplicationInterface.IO
{
    /// <summary>
    /// Arguments of the events raised when serial ports appear or disappear.
    /// </summary>
    public class SerialPortChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SerialPortChangedEventArgs"/> class.
        /// </summary>
        /// <param name="portNames">The names of the ports that appeared or disappeared.</param>
        public SerialPortChangedEventArgs(IEnumerable<string> portNames)
        {
            this.PortNames = new List<string>(portNames);
        }

        /// <summary>
        /// Gets the names of the ports that appeared or disappeared.
        /// </summary>
        public IList<string> PortNames { get; private set; }
    }
}
