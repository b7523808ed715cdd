namespace Dalsario.Infrastructure.Events
{
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;

    /// <summary>
    /// Payload of the <see cref="BackgroundErrorEvent"/>: the error and the caption of its dialog.
    /// </summary>
    public class BackgroundErrorArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundErrorArguments"/> class.
        /// </summary>
        /// <param name="exception">The error.</param>
        /// <param name="caption">The caption of the error dialog.</param>
        public BackgroundErrorArguments(RalsatraException exception, string caption)
        {
            this.Exception = exception;
            this.Caption = caption;
        }

        /// <summary>
        /// Gets the error.
        /// </summary>
        public RalsatraException Exception { get; private set; }

        /// <summary>
        /// Gets the caption of the error dialog.
        /// </summary>
        public string Caption { get; private set; }
    }
}
