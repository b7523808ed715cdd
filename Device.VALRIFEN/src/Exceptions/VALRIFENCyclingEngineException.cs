/*
 * Serializable exception for cycling engine errors that can be constructed only from a message
 * string.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class VALRIFENCyclingEngineException : Exception
    {
        public VALRIFENCyclingEngineException(string message)
			: base(message)
		{

		}
    }
}
