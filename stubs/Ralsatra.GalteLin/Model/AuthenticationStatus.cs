// Stand-in for the sign-in library's AuthenticationStatus (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
namespace Ralsatra.MitavikAuth.Model
{
    /// <summary>
    /// The outcome of a credentials check or a password change.
    /// </summary>
    public enum AuthenticationStatus
    {
        /// <summary>
        /// The credentials are correct and the user may work.
        /// </summary>
        AuthenticationSucceeded,

        /// <summary>
        /// No user of that name exists or the password does not match.
        /// </summary>
        UsernameOrPasswordIsNotCorrect,

        /// <summary>
        /// The password was wrong too many times in a row; the account is locked until it is reset.
        /// </summary>
        LockedByWrongPasswordCounter,

        /// <summary>
        /// The account is deactivated.
        /// </summary>
        UserIsDeactivated,

        /// <summary>
        /// The credentials are correct but the password has expired and must be changed first.
        /// </summary>
        PasswordChangeRequired,

        /// <summary>
        /// The credentials are correct but the user holds no role.
        /// </summary>
        NoRolesAssigned,

        /// <summary>
        /// The password was changed.
        /// </summary>
        PasswordChanged,

        /// <summary>
        /// The new password equals the current one.
        /// </summary>
        UsedNewPasswordBefore,

        /// <summary>
        /// The new password is one of the passwords kept in the password history.
        /// </summary>
        InPasswordHistory,
    }
}
