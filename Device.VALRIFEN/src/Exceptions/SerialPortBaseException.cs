/*
 * Serializable exception for serial port failures: one constructor takes just a message, and the
 * other also keeps the underlying exception as InnerException.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class SerialPortBaseException : Exception
    {
        public SerialPortBaseException(string message) : base(message)
        {

        }

        public SerialPortBaseException(string message,  Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
