namespace Device.VALRIFEN.IO
{
    using System;
    using System.IO.Ports;

    using Device.Infrastructure.Interfaces;
    using Device.VALRIFEN.Exceptions;

    /// <summary>
    /// The serial port to a real cycler: 57600 baud, 8 data bits, no parity, one stop bit, no handshake.
    /// </summary>
    public class VALRIFENSerialPort : ISerialPort, IDisposable
    {
        /// <summary>
        /// The baud rate of the cycler.
        /// </summary>
        public const int BaudRate = 57600;

        /// <summary>
        /// The port; null while closed.
        /// </summary>
        private SerialPort port;

        /// <summary>
        /// The read timeout, kept while the port is closed.
        /// </summary>
        private int readTimeout = 100;

        /// <inheritdoc />
        public string PortName
        {
            get { return this.port == null ? string.Empty : this.port.PortName; }
        }

        /// <inheritdoc />
        public bool IsOpen
        {
            get { return this.port != null && this.port.IsOpen; }
        }

        /// <inheritdoc />
        public int ReadTimeout
        {
            get
            {
                return this.readTimeout;
            }

            set
            {
                this.readTimeout = value;
                if (this.port != null)
                {
                    this.port.ReadTimeout = value;
                }
            }
        }

        /// <inheritdoc />
        public void Open(string portName)
        {
            this.Close();
            var serialPort = new SerialPort(portName, BaudRate, Parity.None, 8, StopBits.One)
            {
                Handshake = Handshake.None,
                ReadTimeout = this.readTimeout,
                WriteTimeout = 1000
            };
            try
            {
                serialPort.Open();
            }
            catch (Exception exception)
            {
                serialPort.Dispose();
                throw new SerialPortBaseException(exception.Message, exception);
            }

            this.port = serialPort;
        }

        /// <inheritdoc />
        public void Close()
        {
            if (this.port != null)
            {
                if (this.port.IsOpen)
                {
                    this.port.Close();
                }

                this.port.Dispose();
                this.port = null;
            }
        }

        /// <inheritdoc />
        public void Write(byte[] buffer, int offset, int count)
        {
            try
            {
                this.port.Write(buffer, offset, count);
            }
            catch (Exception exception)
            {
                throw new SerialPortBaseException(exception.Message, exception);
            }
        }

        /// <inheritdoc />
        public int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                return this.port.Read(buffer, offset, count);
            }
            catch (TimeoutException)
            {
                return 0;
            }
            catch (Exception exception)
            {
                throw new SerialPortBaseException(exception.Message, exception);
            }
        }

        /// <inheritdoc />
        public void DiscardInBuffer()
        {
            if (this.IsOpen)
            {
                this.port.DiscardInBuffer();
            }
        }

        /// <summary>
        /// Closes the port.
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }
    }
}
