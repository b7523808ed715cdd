// Stand-in for the sign-in library's AuthenticationResult (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
using System.Collections.Generic;
using System.Linq;

namespace Ralsatra.MitavikAuth.Model
{
    /// <summary>
    /// The result of a credentials check: its status, the user and the user's roles.
    /// </summary>
    public class AuthenticationResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationResult"/> class.
        /// </summary>
        /// <param name="status">The outcome.</param>
        /// <param name="userInformation">The user checked, or null if none is known.</param>
        /// <param name="roles">The roles of the user, or null for none.</param>
        public AuthenticationResult(AuthenticationStatus status, UserInfo userInformation, IEnumerable<string> roles)
        {
            this.Status = status;
            this.UserInformation = userInformation;
            this.Roles = roles == null ? new List<string>() : roles.ToList();
        }

        /// <summary>
        /// Gets the outcome.
        /// </summary>
        public AuthenticationStatus Status { get; private set; }

        /// <summary>
        /// Gets the user checked.
        /// </summary>
        public UserInfo UserInformation { get; private set; }

        /// <summary>
        /// Gets the roles of the user.
        /// </summary>
        public IList<string> Roles { get; private set; }
    }
}
