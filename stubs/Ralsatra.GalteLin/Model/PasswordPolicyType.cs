// Stand-in for the sign-in library's password policy (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
namespace Ralsatra.MitavikAuth.Model
{
    /// <summary>
    /// The password policies the sign-in library enforces.
    /// </summary>
    public enum PasswordPolicyType
    {
        /// <summary>
        /// Any password, also an empty one.
        /// </summary>
        NoPassword,

        /// <summary>
        /// At least 4 characters.
        /// </summary>
        Basic,

        /// <summary>
        /// 8 to 64 characters with letters and digits.
        /// </summary>
        Normal,

        /// <summary>
        /// 8 to 64 characters with upper and lower case letters, digits and other signs, no white space.
        /// </summary>
        Strong,
    }
}
