namespace Dalsario.Infrastructure.Interfaces
{
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.ObjectModel.AuditTrail;

    /// <summary>
    /// Writes the system audit trail.
    /// </summary>
    public interface ISystemAuditTrailService
    {
        /// <summary>
        /// Logs a message.
        /// </summary>
        /// <param name="context">The part of the system the message is about.</param>
        /// <param name="message">The message.</param>
        void LogMessage(SystemAuditTrailContext context, RalsatraMessageBase message);
    }
}
