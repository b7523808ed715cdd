namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    using System.Security;
    using Ralsatra.MitavikAuth.Model;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

    /// <summary>
    /// Interface for logging in and out of application
    /// </summary>
    public interface ISessionController
    {
        /// <summary>
        ///     Starts a new session in application mode to be used by the clients
        /// </summary>
        /// <param name="applicationMode">Application mode for which to start new session</param>
        /// <param name="userName"> The user's input username of the User that has to login </param>
        /// <param name="password"> The user's input password of the user that has to login </param>
        /// <returns> The result of the authentification </returns>
        AuthenticationResult StartNewSession(ApplicationMode applicationMode, string userName, PasswordWrapper password);

        /// <summary>
        /// Starts a new session in service mode to be used by the clients
        /// </summary>
        /// <param name="applicationMode">Application mode for which to start new session</param>
        /// <param name="pin">The user's input pin of the service user that wants to login</param>
        /// <param name="fileName">The hash file name.</param>
        /// <returns>The result of the authentication.</returns>
        AuthenticationResult StartNewServiceUserSession(ApplicationMode applicationMode, string pin, string fileName);

        /// <summary>
        ///     Unlocks the current session. The current session must be locked an has to use the same username and password combination as the session that is locked
        /// </summary>
        /// <param name="userName"> The user's input username of the User that has to unlock the session </param>
        /// <param name="password"> The user's input password of the user that has to unlock the session</param>
        /// <returns>Authentification success or the reason why the authentification failed</returns>
        AuthenticationResult UnlockSession(string userName, PasswordWrapper password);

        /// <summary>
        ///     Locks the current session 
        /// </summary>
        void LockSession();

        /// <summary>
        ///     Ends the current session 
        /// </summary>
        void EndSession();

        /// <summary>
        /// Call this function to keep the active user session from timing out.
        /// </summary>
        void NotifyUserActivity();

        /// <summary>
        ///     Gets the current Session state
        /// </summary>
        Session CurrentSession { get; }

        /// <summary>
        ///     Gets a value indicating whether Session is active.
        /// </summary>
        bool IsSessionActive { get; }

        /// <summary>
        ///     Gets a value indicating whether Session is locked.
        /// </summary>
        bool IsSessionLocked { get; }

        /// <summary>
        /// Checks if the Current User has a specific permission
        /// Use this method to determine if a session is started by a user at all by
        /// providing an empty or null permission.
        /// </summary>
        /// <param name="permission"> 
        /// The permission to check
        /// If no permission is provided, this method will just check if a session has been started either with a user account or by a WorkBench
        /// </param>
        /// <returns> True, if the current user has the permission, false otherwise </returns>
        bool CurrentUserHasPermission(string permission);
        
        /// <summary>
        /// Raises the authentication successful event
        /// </summary>
        void RaiseAuthenticationSuccessfulEvent();
    }
}
