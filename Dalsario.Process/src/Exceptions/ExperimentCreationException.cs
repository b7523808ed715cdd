/*
 * Serializable exception type derived from RalsatraException with no extra state. Each constructor
 * passes its optional RalsatraMessageBase, inner exception or serialization data unchanged to the
 * base class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.Process.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class ExperimentCreationException : RalsatraException
    {
        public ExperimentCreationException()
            : base()
        { }

        public ExperimentCreationException(RalsatraMessageBase message)
            : base(message)
        { }

        public ExperimentCreationException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Deserialization constructor that rebuilds the exception from SerializationInfo;
        /// protected, so only derived types and serialization reach it.
        /// </summary>
        protected ExperimentCreationException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        { }
    }
}
