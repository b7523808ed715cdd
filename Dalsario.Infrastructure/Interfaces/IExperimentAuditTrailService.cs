namespace Dalsario.Infrastructure.Interfaces
{
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Writes the audit trail of an experiment.
    /// </summary>
    public interface IExperimentAuditTrailService
    {
        /// <summary>
        /// Gets or sets the experiment whose audit trail is written.
        /// </summary>
        Experiment Experiment { get; set; }

        /// <summary>
        /// Logs a message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="messageType">The kind of message.</param>
        void LogMessage(RalsatraMessageBase message, MessageType messageType = MessageType.Information);

        /// <summary>
        /// Logs a message and writes the audit trail out at once if asked to.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="messageType">The kind of message.</param>
        /// <param name="flush">If set to <c>true</c>, the audit trail is written out at once.</param>
        void LogMessage(RalsatraMessageBase message, MessageType messageType, bool flush);

        /// <summary>
        /// Logs a message with an additional text.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="messageType">The kind of message.</param>
        /// <param name="checkValue">The additional text.</param>
        void LogMessage(RalsatraMessageBase message, MessageType messageType, string checkValue);

        /// <summary>
        /// Writes the logged messages out.
        /// </summary>
        void Flush();
    }
}
