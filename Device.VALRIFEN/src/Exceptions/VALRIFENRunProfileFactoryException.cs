/*
 * Serializable exception that takes only a message, for failures while building run profiles.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class VALRIFENRunProfileFactoryException : Exception
    {
        public VALRIFENRunProfileFactoryException(string message) : base(message)
        {
        }
    }
}
