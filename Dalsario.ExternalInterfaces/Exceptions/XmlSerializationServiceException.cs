namespace Dalsario.ExternalInterfaces.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Thrown when an experiment file (or another object file) cannot be read or written.
    /// </summary>
    [Serializable]
    public class XmlSerializationServiceException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlSerializationServiceException"/> class.
        /// </summary>
        public XmlSerializationServiceException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlSerializationServiceException"/> class.
        /// </summary>
        /// <param name="message">The message telling what failed.</param>
        public XmlSerializationServiceException(RalsatraMessageBase message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlSerializationServiceException"/> class.
        /// </summary>
        /// <param name="message">The message telling what failed.</param>
        /// <param name="innerException">The exception that caused the failure.</param>
        public XmlSerializationServiceException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlSerializationServiceException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected XmlSerializationServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
