#region Using Directives

using System;
using System.Runtime.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;
using System.Diagnostics.CodeAnalysis;

#endregion

namespace Dalsario.AnalysisLibrary.Exceptions
{
    /// <summary>
    /// An exception thrown if errors occur in an AnalysisLibrary method
    /// </summary>
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class AnalysisException : RalsatraException
    {
        /// <summary>
        /// Constructor of the exception.
        /// </summary>
        public AnalysisException() : base() { }

        /// <summary>
        /// Constructor of the exception.
        /// </summary>
        /// <param name="message">Detailed message containing information about the exception.</param>
        public AnalysisException(RalsatraMessageBase message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor of the exception.
        /// </summary>
        /// <param name="message">Detailed message containing information about the exception.</param>
        /// <param name="innerException">The inner exception that has been thrown.</param>
        public AnalysisException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Constructor of the exception.
        /// </summary>
        /// <param name="serializationInfo">Serialization information about the exception.</param>
        /// <param name="streamingContext">Streaming information about the exception.</param>
        protected AnalysisException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }
    }
}
