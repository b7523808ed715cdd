using Ralsatra.ApplicationFramework.Internationalization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    /// <summary>
    /// A RalsatraException for use when a service is not found.
    /// </summary>
    [Serializable()]
    public class RalsatraServiceFileNotFoundException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraServiceFileNotFoundException"/> class.
        /// </summary>
        public RalsatraServiceFileNotFoundException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraServiceFileNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The file not found message.</param>
        public RalsatraServiceFileNotFoundException(RalsatraMessageBase message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraServiceFileNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The file not found message.</param>
        /// <param name="innerException">A <see cref="Exception"/> containing more information.</param>
        public RalsatraServiceFileNotFoundException(RalsatraMessageBase message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor used for deserialisation of this exception.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected RalsatraServiceFileNotFoundException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }

    }
}
