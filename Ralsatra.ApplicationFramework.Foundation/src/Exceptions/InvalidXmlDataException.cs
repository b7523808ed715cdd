using Ralsatra.ApplicationFramework.Internationalization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    /// <summary>
    /// A RalsatraException for invalid XML data.
    /// </summary>
    [SerializableAttribute]
    public class InvalidXMLDataException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidXMLDataException"/> class.
        /// </summary>
        public InvalidXMLDataException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidXMLDataException"/> class.
        /// </summary>
        /// <param name="message">The invalid XML data message.</param>
        public InvalidXMLDataException(RalsatraMessageBase message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidXMLDataException"/> class.
        /// </summary>
        /// <param name="message">The invalid XML data message.</param>
        /// <param name="innerException">A <see cref="Exception"/> containing more information.</param>
        public InvalidXMLDataException(RalsatraMessageBase message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor used for deserialisation of this exception.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected InvalidXMLDataException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }

    }
}
