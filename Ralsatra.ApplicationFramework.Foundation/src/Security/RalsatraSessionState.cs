using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    ///     Possible states for a sessions event
    /// </summary>
    public enum RalsatraSessionState
    {
         /// <summary>
        ///     Session started  . 
        /// </summary>
        SessionStarted = 0,

        /// <summary>
        ///     Session stopped   .
        /// </summary>
        SessionEnded,

        /// <summary>
        ///     Session locked     .
        /// </summary>
        SessionLocked,

        /// <summary>
        ///     Session unlocked   .
        /// </summary>
        SessionUnlocked,
    }
}
