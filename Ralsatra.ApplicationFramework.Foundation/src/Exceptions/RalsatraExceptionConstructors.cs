using System;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    /// <summary>
    /// The constructor of <see cref="RalsatraException"/> that keeps the localizable message.
    /// </summary>
    public partial class RalsatraException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraException"/> class.
        /// </summary>
        /// <param name="message">The localizable message, which <see cref="Message"/> gives in the current culture.</param>
        /// <param name="innerException">The exception that caused this one, or null.</param>
        public RalsatraException(RalsatraMessageBase message, Exception innerException)
            : base(null, innerException)
        {
            this.MessageWrapper = message;
        }
    }
}
