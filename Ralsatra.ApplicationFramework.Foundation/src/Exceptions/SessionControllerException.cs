using Ralsatra.ApplicationFramework.Internationalization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    /// <summary>
    /// A RalsatraException for use when a session controller is not function correctly.
    /// </summary>
    [Serializable()]
    public class SessionControllerException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SessionControllerException"/> class.
        /// </summary>
        public SessionControllerException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionControllerException"/> class.
        /// </summary>
        /// <param name="message">The session controller message.</param>
        public SessionControllerException(RalsatraMessageBase message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionControllerException"/> class.
        /// </summary>
        /// <param name="message">The session controller message.</param>
        /// <param name="innerException">A <see cref="Exception"/> containing more information.</param>
        public SessionControllerException(RalsatraMessageBase message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor used for deserialisation of this exception.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected SessionControllerException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }

    }
}
