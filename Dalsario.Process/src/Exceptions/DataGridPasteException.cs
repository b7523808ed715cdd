/*
 * Serializable exception type derived from RalsatraException that adds no state of its own. Its
 * constructors take an optional RalsatraMessageBase and inner exception and pass them straight to
 * the base.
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
    public class DataGridPasteException : RalsatraException
    {
        public DataGridPasteException()
            : base()
        { }

        public DataGridPasteException(RalsatraMessageBase message)
            : base(message)
        { }

        public DataGridPasteException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Deserialization constructor used to rebuild the exception from SerializationInfo; being
        /// protected, only derived types and serialization can reach it.
        /// </summary>
        protected DataGridPasteException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        { }
    }
}
