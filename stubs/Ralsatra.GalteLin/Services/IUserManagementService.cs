// Stand-in for the sign-in library's IUserManagementService (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
using System.Collections.Generic;
using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Creates, changes and removes user accounts and their roles.
    /// </summary>
    public interface IUserManagementService
    {
        /// <summary>
        /// Gets the names of all users.
        /// </summary>
        IEnumerable<string> AllUserNames { get; }

        /// <summary>
        /// Gets all users.
        /// </summary>
        IEnumerable<UserInfo> AllUsers { get; }

        /// <summary>
        /// Gets all roles that can be assigned.
        /// </summary>
        IEnumerable<string> AllRoles { get; }

        /// <summary>
        /// Gets a user.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <returns>The user, or null if there is none of that name.</returns>
        UserInfo GetUser(string userName);

        /// <summary>
        /// Gets the roles of a user.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <returns>The roles; empty for an unknown user.</returns>
        IList<string> GetRoles(string userName);

        /// <summary>
        /// Creates an account; its first password must be changed at the first sign-in.
        /// </summary>
        /// <param name="isActivated">Whether the account may sign in.</param>
        /// <param name="password">The first password.</param>
        /// <param name="userInfo">The user's data.</param>
        void CreateAccount(bool isActivated, string password, UserInfo userInfo);

        /// <summary>
        /// Stores the names and e-mail of an existing account.
        /// </summary>
        /// <param name="userInfo">The user's data.</param>
        void UpdateAccount(UserInfo userInfo);

        /// <summary>
        /// Removes an account.
        /// </summary>
        /// <param name="userName">The user name.</param>
        void DeleteAccount(string userName);

        /// <summary>
        /// Replaces the roles of a user.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="roles">The roles.</param>
        void SetRoles(string userName, IEnumerable<string> roles);

        /// <summary>
        /// Adds a role to a user.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="role">The role.</param>
        void AssignRole(string userName, string role);

        /// <summary>
        /// Removes a role from a user.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="role">The role.</param>
        void UnassignRole(string userName, string role);

        /// <summary>
        /// Lets an account sign in again and clears its wrong password counter.
        /// </summary>
        /// <param name="userName">The user name.</param>
        void ActivateUser(string userName);

        /// <summary>
        /// Stops an account from signing in.
        /// </summary>
        /// <param name="userName">The user name.</param>
        void DeactivateUser(string userName);

        /// <summary>
        /// Makes the user change the password at the next sign-in.
        /// </summary>
        /// <param name="userName">The user name.</param>
        void ForcePasswordExpiration(string userName);

        /// <summary>
        /// Tells whether an account exists and holds at least one role.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <returns>True if the account exists and holds a role.</returns>
        bool IsUserApproved(string userName);
    }
}
