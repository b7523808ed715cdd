/*
 * Serializable exception for connection failures, built either with no message, which uses the
 * base Exception default, or with one.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class VALRIFENConnectionException : Exception
    {
        public VALRIFENConnectionException()
        {

        }

        public VALRIFENConnectionException(string message)
            : base(message)
        {

        }
    }
}
