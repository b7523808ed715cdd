// Stand-in for the sign-in library's IAuthenticationService (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Checks credentials and changes passwords.
    /// </summary>
    public interface IAuthenticationService
    {
        /// <summary>
        /// Checks a user's password.
        /// </summary>
        /// <param name="password">The password entered.</param>
        /// <param name="userName">The user name entered.</param>
        /// <returns>The outcome, with the user and roles on success.</returns>
        AuthenticationResult CheckCredentials(string password, string userName);

        /// <summary>
        /// Changes a user's password after checking the old one.
        /// </summary>
        /// <param name="oldPassword">The current password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <param name="userName">The user.</param>
        /// <returns><see cref="AuthenticationStatus.PasswordChanged"/> or the reason it was refused.</returns>
        AuthenticationResult ChangePassword(string oldPassword, string newPassword, string userName);

        /// <summary>
        /// Sets a new password that must be changed at the next sign-in, and clears the wrong password counter.
        /// </summary>
        /// <param name="password">The new password.</param>
        /// <param name="userName">The user.</param>
        void ResetPassword(string password, string userName);

        /// <summary>
        /// Sets a user's password as an administrator does.
        /// </summary>
        /// <param name="password">The new password.</param>
        /// <param name="userName">The user.</param>
        void SetPassword(string password, string userName);
    }
}
