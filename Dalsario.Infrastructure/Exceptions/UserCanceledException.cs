namespace Dalsario.Infrastructure.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Thrown when the user cancels an operation, so that it stops without an error message.
    /// </summary>
    [Serializable]
    public class UserCanceledException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserCanceledException"/> class.
        /// </summary>
        public UserCanceledException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserCanceledException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public UserCanceledException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserCanceledException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public UserCanceledException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserCanceledException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialized data.</param>
        /// <param name="context">The context.</param>
        protected UserCanceledException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
