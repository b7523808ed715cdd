using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// A signed-in session: who works and in which mode.
    /// </summary>
    public class Session
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Session"/> class.
        /// </summary>
        /// <param name="currentUser">The user signed in.</param>
        /// <param name="mode">The mode signed in to.</param>
        public Session(UserInfo currentUser, ApplicationMode mode)
        {
            this.CurrentUser = currentUser;
            this.Mode = mode;
        }

        /// <summary>
        /// Gets the user signed in.
        /// </summary>
        public UserInfo CurrentUser { get; private set; }

        /// <summary>
        /// Gets the mode signed in to.
        /// </summary>
        public ApplicationMode Mode { get; private set; }

        /// <summary>
        /// <summary>
        /// Gets or sets the hashed PIN a service user signed in with; the session is unlocked with the same PIN.
        /// </summary>
        public string ServiceUserPin { get; set; }
    }
}
