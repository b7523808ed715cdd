namespace Dalsario.ExternalInterfaces.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Thrown when a Rotor-Gene run or sample file cannot be read.
    /// </summary>
    [Serializable]
    public class RotorGeneImportServiceException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RotorGeneImportServiceException"/> class.
        /// </summary>
        public RotorGeneImportServiceException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RotorGeneImportServiceException"/> class.
        /// </summary>
        /// <param name="message">The message telling what failed.</param>
        public RotorGeneImportServiceException(RalsatraMessageBase message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RotorGeneImportServiceException"/> class.
        /// </summary>
        /// <param name="message">The message telling what failed.</param>
        /// <param name="innerException">The exception that caused the failure.</param>
        public RotorGeneImportServiceException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RotorGeneImportServiceException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected RotorGeneImportServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
