namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Exceptions
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Thrown when crosstalk coefficient factors are built from invalid data (e.g. duplicate channel names).
    /// </summary>
    [Serializable]
    public class CoefficientFactorsException : RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoefficientFactorsException"/> class.
        /// </summary>
        /// <param name="message">The message of the error.</param>
        public CoefficientFactorsException(RalsatraMessageBase message)
            : base(message, null)
        {
        }
    }
}
