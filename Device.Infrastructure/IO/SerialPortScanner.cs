using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using Device.ApplicationInterface.IO;

namespace Device.Infrastructure.IO
{
    /// <summary>
    /// Watches the serial ports of the machine by polling their names, and reports the ports that appear
    /// and disappear.
    /// </summary>
    public class SerialPortScanner : ISerialPortScanner, IDisposable
    {
        /// <summary>
        /// The time between two looks at the port names, in milliseconds.
        /// </summary>
        public const int PollingInterval = 1000;

        /// <summary>
        /// Guards <see cref="ports"/>.
        /// </summary>
        private readonly object portsLock = new object();

        /// <summary>
        /// The timer that looks at the port names.
        /// </summary>
        private readonly Timer timer;

        /// <summary>
        /// The port names seen at the last look.
        /// </summary>
        private List<string> ports;

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialPortScanner"/> class with the ports present
        /// now, and starts watching.
        /// </summary>
        public SerialPortScanner()
        {
            this.ports = this.ReadPortNames();
            this.timer = new Timer(state => this.Scan(), null, PollingInterval, PollingInterval);
        }

        /// <inheritdoc />
        public event EventHandler<SerialPortChangedEventArgs> PortsAdded;

        /// <inheritdoc />
        public event EventHandler<SerialPortChangedEventArgs> PortsRemoved;

        /// <inheritdoc />
        public IEnumerable<string> PortIds
        {
            get
            {
                lock (this.portsLock)
                {
                    return this.ports.ToList();
                }
            }
        }

        /// <summary>
        /// Looks at the port names once and raises <see cref="PortsRemoved"/> and then
        /// <see cref="PortsAdded"/> for the changes since the last look.
        /// </summary>
        public void Scan()
        {
            List<string> current = this.ReadPortNames();
            List<string> added;
            List<string> removed;
            lock (this.portsLock)
            {
                added = current.Except(this.ports).ToList();
                removed = this.ports.Except(current).ToList();
                this.ports = current;
            }

            EventHandler<SerialPortChangedEventArgs> removedHandler = this.PortsRemoved;
            if (removed.Count > 0 && removedHandler != null)
            {
                removedHandler(this, new SerialPortChangedEventArgs(removed));
            }

            EventHandler<SerialPortChangedEventArgs> addedHandler = this.PortsAdded;
            if (added.Count > 0 && addedHandler != null)
            {
                addedHandler(this, new SerialPortChangedEventArgs(added));
            }
        }

        /// <summary>
        /// Stops watching.
        /// </summary>
        public void Dispose()
        {
            this.timer.Dispose();
        }

        /// <summary>
        /// Gets the names of the serial ports present now.
        /// </summary>
        /// <returns>The port names, without repeats.</returns>
        protected virtual IEnumerable<string> GetPortNames()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Reads the port names through <see cref="GetPortNames"/>, without repeats.
        /// </summary>
        /// <returns>The port names.</returns>
        private List<string> ReadPortNames()
        {
            return (this.GetPortNames() ?? Enumerable.Empty<string>()).Distinct().ToList();
        }
    }
}
