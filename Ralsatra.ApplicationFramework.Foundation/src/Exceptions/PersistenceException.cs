using Ralsatra.ApplicationFramework.Internationalization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    /// <summary>
    /// A RalsatraException for use when something goes wrong when saving to a persistence layer.
    /// </summary>
    [Serializable()]
    public class PersistenceException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceException"/> class.
        /// </summary>
        public PersistenceException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceException"/> class.
        /// </summary>
        /// <param name="message">The persistence message.</param>
        public PersistenceException(RalsatraMessageBase message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceException"/> class.
        /// </summary>
        /// <param name="message">The persistence message.</param>
        /// <param name="innerException">A <see cref="Exception"/> containing more information.</param>
        public PersistenceException(RalsatraMessageBase message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor used for deserialisation of this exception.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected PersistenceException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }

    }
}
