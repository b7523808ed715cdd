using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.Process.Exceptions
{
    /// <summary>
    /// Class to define the RalsatraTemplateTemperedException
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable", Justification = "Not feasible")]
     [ExcludeFromCodeCoverage]
    public class RalsatraTemplateTemperedException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraTemplateTemperedException"/> class.
        /// </summary>
        public RalsatraTemplateTemperedException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraTemplateTemperedException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public RalsatraTemplateTemperedException(RalsatraMessageBase message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraTemplateTemperedException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public RalsatraTemplateTemperedException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraTemplateTemperedException"/> class.
        /// </summary>
        /// <param name="serializationInfo">The info.</param>
        /// <param name="streamingContext">The context.</param>
        protected RalsatraTemplateTemperedException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
