// Stand-in for the sign-in library's IPasswordHistoryService (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Keeps the last passwords of each user, so they are not used again.
    /// </summary>
    public interface IPasswordHistoryService
    {
        /// <summary>
        /// Gets the number of earlier passwords kept per user.
        /// </summary>
        int HistorySize { get; }

        /// <summary>
        /// Tells whether a password is among a user's kept passwords.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        /// <returns>True if the password was used before.</returns>
        bool IsInHistory(string userName, string password);

        /// <summary>
        /// Keeps a password that is being replaced.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        void Add(string userName, string password);
    }
}
