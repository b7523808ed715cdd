using Ralsatra.ApplicationFramework.Internationalization;
using System;
using System.Runtime.Serialization;

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    /// <summary>
    /// A RalsatraException for use when an Optimistic Lock Fails to commit.
    /// </summary>
    [Serializable()]
    public class OptimisticLockException : PersistenceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OptimisticLockException"/> class.
        /// </summary>
        public OptimisticLockException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptimisticLockException"/> class.
        /// </summary>
        /// <param name="message">The optimistic lock message.</param>
        public OptimisticLockException(RalsatraMessageBase message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptimisticLockException"/> class.
        /// </summary>
        /// <param name="message">The optimistic lock message.</param>
        /// <param name="innerException">A <see cref="Exception"/> containing more information.</param>
        public OptimisticLockException(RalsatraMessageBase message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor used for deserialisation of this exception.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected OptimisticLockException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }
    }
}
