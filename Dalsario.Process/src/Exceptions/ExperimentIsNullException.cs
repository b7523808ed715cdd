/*
 * Serializable exception type derived from RalsatraException that adds no state. Its constructors
 * forward an optional RalsatraMessageBase, inner exception or serialization data unchanged to the
 * base.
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
    public class ExperimentIsNullException : RalsatraException
    {
        public ExperimentIsNullException()
            : base()
        { }

        public ExperimentIsNullException(RalsatraMessageBase message)
            : base(message)
        { }

        public ExperimentIsNullException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Deserialization constructor that restores the exception from SerializationInfo; being
        /// protected, it is reachable only from derived types and serialization.
        /// </summary>
        protected ExperimentIsNullException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        { }
    }
}
