using Ralsatra.ApplicationFramework.Internationalization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    /// <summary>
    /// A RalsatraException for unsigned assemblies.
    /// </summary>
    [Serializable()]
    public class SignatureNotFoundException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SignatureNotFoundException"/> class.
        /// </summary>
        public SignatureNotFoundException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignatureNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The invalid assembly missing message.</param>
        public SignatureNotFoundException(RalsatraMessageBase message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignatureNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The invalid assembly missing message.</param>
        /// <param name="innerException">A <see cref="Exception"/> containing more information.</param>
        public SignatureNotFoundException(RalsatraMessageBase message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor used for deserialisation of this exception.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected SignatureNotFoundException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }

    }
}
