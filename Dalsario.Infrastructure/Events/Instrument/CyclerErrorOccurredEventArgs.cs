namespace Dalsario.Infrastructure.Events.Instrument
{
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Payload of the <see cref="CyclerErrorOccurredEvent"/>: the error and how it was handled.
    /// </summary>
    public class CyclerErrorOccurredEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CyclerErrorOccurredEventArgs"/> class.
        /// </summary>
        /// <param name="errorSeverity">The severity of the error, as text.</param>
        /// <param name="errorDescription">The description of the error.</param>
        /// <param name="isLogMessageError">A value indicating whether the error was logged as an error (not as information).</param>
        /// <param name="errorOccurAndCouldBeReceived">A value indicating whether the cycler stays usable.</param>
        public CyclerErrorOccurredEventArgs(RalsatraMessage errorSeverity, RalsatraMessage errorDescription, bool isLogMessageError, bool errorOccurAndCouldBeReceived)
        {
            this.ErrorSeverity = errorSeverity;
            this.ErrorDescription = errorDescription;
            this.IsLogMessageError = isLogMessageError;
            this.ErrorOccurAndCouldBeReceived = errorOccurAndCouldBeReceived;
        }

        /// <summary>
        /// Gets the severity of the error, as text.
        /// </summary>
        public RalsatraMessage ErrorSeverity { get; private set; }

        /// <summary>
        /// Gets the description of the error.
        /// </summary>
        public RalsatraMessage ErrorDescription { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the error was logged as an error (not as information).
        /// </summary>
        public bool IsLogMessageError { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the cycler stays usable.
        /// </summary>
        public bool ErrorOccurAndCouldBeReceived { get; private set; }
    }
}
