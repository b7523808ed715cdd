using Ralsatra.ApplicationFramework.Internationalization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    /// <summary>
    /// A RalsatraException for use when the user does not have permission to access the given file.
    /// </summary>
    [Serializable()]
    public class RalsatraServiceFileUnauthorizedException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraServiceFileUnauthorizedException"/> class.
        /// </summary>
        public RalsatraServiceFileUnauthorizedException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraServiceFileUnauthorizedException"/> class.
        /// </summary>
        /// <param name="message">The unauthorized file access message.</param>
        public RalsatraServiceFileUnauthorizedException(RalsatraMessageBase message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraServiceFileUnauthorizedException"/> class.
        /// </summary>
        /// <param name="message">The unauthorized file access message.</param>
        /// <param name="innerException">A <see cref="Exception"/> containing more information.</param>
        public RalsatraServiceFileUnauthorizedException(RalsatraMessageBase message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor used for deserialisation of this exception.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected RalsatraServiceFileUnauthorizedException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }
    }
}
