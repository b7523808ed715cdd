/*
 * Defines a serializable exception derived from RalsatraException that carries an optional
 * localizable message and inner exception; it adds no state, so each constructor only forwards to
 * the base.
 */
using System;
using System.Runtime.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

namespace Dalsario.GeneExpressionPlugin.Common.Exceptions
{
    [RalsatraExcludeFromCodeCoverage("Behavior: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Example", ApprovedOn = "2016-02-10")]
    [Serializable]
    public class DataGridPasteException : RalsatraException
    {
        public DataGridPasteException()
        {
        }

        public DataGridPasteException(RalsatraMessageBase message)
            : base(message)
        {
        }

        public DataGridPasteException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor needed for a [Serializable] exception so it can be rebuilt
        /// from SerializationInfo; there are no extra fields to restore.
        /// </summary>
        protected DataGridPasteException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
