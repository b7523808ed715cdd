/*
 * Serializable exception type derived from RalsatraException with no state of its own. Each
 * constructor forwards its message, inner exception or serialization data unchanged to the base.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.Process.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class DirectoryNoLongerExistsException : RalsatraException
    {
        public DirectoryNoLongerExistsException()
            : base()
        { }

        public DirectoryNoLongerExistsException(RalsatraMessageBase message)
            : base(message)
        { }

        public DirectoryNoLongerExistsException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Deserialization constructor that rebuilds the exception from SerializationInfo; it is
        /// public here, so any caller can invoke it directly.
        /// </summary>
        public DirectoryNoLongerExistsException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        { }
    }
}
