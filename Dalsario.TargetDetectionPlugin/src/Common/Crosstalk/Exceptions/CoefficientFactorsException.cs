/*
 * Carries a framework message as a serializable exception derived from RalsatraException, adding
 * no state of its own.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Exceptions
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Exception triggered by an invalid factor/coefficient matrix
    /// </summary>
    [Serializable]
    public class CoefficientFactorsException : RalsatraException
    {
        /// <summary>
        /// Only the message is forwarded; the second base argument is always null.
        /// </summary>
        public CoefficientFactorsException(RalsatraMessageBase message)
            : base(message, null)
        {
        }
    }
}
