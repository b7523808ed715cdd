namespace Dalsario.Infrastructure.Events.Instrument
{
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Payload of the <see cref="ErrorOccurredOnCyclerEvent"/>: the severity and description of the error.
    /// </summary>
    public class ErrorOccurredOnCyclerEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorOccurredOnCyclerEventArgs"/> class.
        /// </summary>
        /// <param name="errorSeverity">The severity of the error, as text.</param>
        /// <param name="errorDescription">The description of the error.</param>
        public ErrorOccurredOnCyclerEventArgs(RalsatraMessage errorSeverity, RalsatraMessage errorDescription)
        {
            this.ErrorSeverity = errorSeverity;
            this.ErrorDescription = errorDescription;
        }

        /// <summary>
        /// Gets the severity of the error, as text.
        /// </summary>
        public RalsatraMessage ErrorSeverity { get; private set; }

        /// <summary>
        /// Gets the description of the error.
        /// </summary>
        public RalsatraMessage ErrorDescription { get; private set; }
    }
}
