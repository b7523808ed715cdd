// Stand-in for the sign-in library's password validator (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
using System.Linq;

namespace Ralsatra.MitavikAuth.Model
{
    /// <summary>
    /// Checks a password against a <see cref="PasswordPolicyType"/>.
    /// </summary>
    public static class PasswordValidator
    {
        /// <summary>
        /// The longest password any policy accepts.
        /// </summary>
        public const int MaximumLength = 64;

        /// <summary>
        /// Checks a password against a policy.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="policy">The policy.</param>
        /// <returns>True if the password meets the policy.</returns>
        public static bool Validate(string password, PasswordPolicyType policy)
        {
            password = password ?? string.Empty;
            if (password.Length > MaximumLength)
            {
                return false;
            }

            switch (policy)
            {
                case PasswordPolicyType.NoPassword:
                    return true;
                case PasswordPolicyType.Basic:
                    return password.Length >= 4;
                case PasswordPolicyType.Normal:
                    return password.Length >= 8 && password.Any(char.IsLetter) && password.Any(char.IsDigit);
                default:
                    return password.Length >= 8
                        && password.Any(char.IsUpper)
                        && password.Any(char.IsLower)
                        && password.Any(char.IsDigit)
                        && password.Any(c => !char.IsLetterOrDigit(c) && !char.IsWhiteSpace(c))
                        && !password.Any(char.IsWhiteSpace);
            }
        }
    }
}
