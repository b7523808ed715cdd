using Ralsatra.MitavikAuth.Model;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging
{
    /// <summary>
    ///  Interface For AuditTrailLogger
    ///  Implement your AuditTraial logging using this interface
    ///  Register this interface class and configure which interfaces it should subscribe to in your bootstrapper
    ///  This interface declares 2 methods for User-/Sessionevents, that will be subscribed to
    ///  Refer to the Audit Trail Specification 1059652-021 for more details about user- and sessionevents
    /// </summary>
    public interface IAuditTrailLogger
    {
        /// <summary>
        ///     Log User changes received through message broker from Work Bench
        /// </summary>
        /// <param name="userId"> ID of the user the comment refers to if possible </param>
        /// <param name="message"> A RalsatraMessage containing the new user profile </param>
        void LogUserChanges(string userId, RalsatraMessage message);

        /// <summary>
        ///     Logs Session events of the specified user
        /// </summary>
        /// <param name="userId"> ID of the user</param>
        /// <param name="message"> A Ralsatra message containing the new logged state</param>
        void LogSessionChanges(string userId, RalsatraMessage message);
    }
}
