// Stand-in for the sign-in library's UserInfo (Ralsatra.GalteLin / Ralsatra.MitavikAuth): the public data of one user account.
using System;

namespace Ralsatra.MitavikAuth.Model
{
    /// <summary>
    /// The public data of one user account.
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserInfo"/> class.
        /// </summary>
        /// <param name="userName">The unique name the user signs in with.</param>
        /// <param name="lastModified">The time the account was last changed.</param>
        /// <param name="isActivated">Whether the account may sign in.</param>
        public UserInfo(string userName, DateTime lastModified, bool isActivated)
        {
            this.UserName = userName;
            this.LastModified = lastModified;
            this.IsActivated = isActivated;
            this.FirstName = string.Empty;
            this.LastName = string.Empty;
            this.Email = string.Empty;
        }

        /// <summary>
        /// Gets the unique name the user signs in with.
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the e-mail address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the time the account was last changed.
        /// </summary>
        public DateTime LastModified { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the account may sign in.
        /// </summary>
        public bool IsActivated { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is the service user, who signs in by PIN
        /// and a service user file rather than by a stored account.
        /// </summary>
        public bool IsServiceUser { get; set; }

        /// <summary>
        /// Returns a copy of this instance, so callers cannot change the stored account.
        /// </summary>
        /// <returns>The copy.</returns>
        public UserInfo Copy()
        {
            return (UserInfo)this.MemberwiseClone();
        }
    }
}
