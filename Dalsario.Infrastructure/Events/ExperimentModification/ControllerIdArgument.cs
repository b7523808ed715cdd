namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Payload of the events that name the experiment or analysis controller they come from,
    /// with a message when the event reports a failure.
    /// </summary>
    public class ControllerIdArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerIdArgument"/> class.
        /// </summary>
        /// <param name="controllerId">The unique id of the controller.</param>
        public ControllerIdArgument(int controllerId)
            : this(controllerId, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerIdArgument"/> class.
        /// </summary>
        /// <param name="controllerId">The unique id of the controller.</param>
        /// <param name="message">The message of the event, or <c>null</c>.</param>
        public ControllerIdArgument(int controllerId, RalsatraMessageBase message)
        {
            this.ControllerId = controllerId;
            this.Message = message;
        }

        /// <summary>
        /// Gets the unique id of the controller.
        /// </summary>
        public int ControllerId { get; private set; }

        /// <summary>
        /// Gets the message of the event, or <c>null</c>.
        /// </summary>
        public RalsatraMessageBase Message { get; private set; }
    }
}
