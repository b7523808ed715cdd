using System;
using System.Runtime.Serialization;

using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.TargetDetectionPlugin.Common.Exceptions
{
    /// <summary>
    /// Thrown if an exception ocurrs when inserting a DataGridPasteEmptyResult
    /// </summary>
    [Serializable]
    public class DataGridPasteException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of <see cref="DataGridPasteException"/>.
        /// </summary>
        public DataGridPasteException()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="DataGridPasteException"/> with the given message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public DataGridPasteException(RalsatraMessageBase message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="DataGridPasteException"/> with the given message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The inner Exception that indicated a previous error.</param>
        public DataGridPasteException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="DataGridPasteException"/> using custom serialization.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected DataGridPasteException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
