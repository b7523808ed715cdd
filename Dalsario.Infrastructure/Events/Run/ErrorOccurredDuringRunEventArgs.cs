namespace Dalsario.Infrastructure.Events.Run
{
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Payload of the <see cref="ErrorOccurredDuringRunEvent"/>: the run controller and the error.
    /// </summary>
    public class ErrorOccurredDuringRunEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorOccurredDuringRunEventArgs"/> class.
        /// </summary>
        /// <param name="runControllerId">The unique id of the run controller.</param>
        /// <param name="errorSeverity">The severity of the error, as text.</param>
        /// <param name="errorDescription">The description of the error.</param>
        /// <param name="isErrorRecoverable">A value indicating whether the run can go on after the error.</param>
        public ErrorOccurredDuringRunEventArgs(int runControllerId, RalsatraMessageBase errorSeverity, RalsatraMessageBase errorDescription, bool isErrorRecoverable)
        {
            this.RunControllerId = runControllerId;
            this.ErrorSeverity = errorSeverity;
            this.ErrorDescription = errorDescription;
            this.IsErrorRecoverable = isErrorRecoverable;
        }

        /// <summary>
        /// Gets the unique id of the run controller.
        /// </summary>
        public int RunControllerId { get; private set; }

        /// <summary>
        /// Gets the severity of the error, as text.
        /// </summary>
        public RalsatraMessageBase ErrorSeverity { get; private set; }

        /// <summary>
        /// Gets the description of the error.
        /// </summary>
        public RalsatraMessageBase ErrorDescription { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the run can go on after the error.
        /// </summary>
        public bool IsErrorRecoverable { get; private set; }
    }
}
