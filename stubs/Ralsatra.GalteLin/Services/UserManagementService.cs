// Stand-in for the sign-in library's user management (Ralsatra.GalteLin / Ralsatra.MitavikAuth), on the in-memory UserStore.
using System;
using System.Collections.Generic;
using System.Linq;
using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Creates, changes and removes the accounts of a <see cref="UserStore"/>.
    /// </summary>
    public class UserManagementService : IUserManagementService
    {
        /// <summary>
        /// The accounts.
        /// </summary>
        private readonly UserStore store;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserManagementService"/> class.
        /// </summary>
        /// <param name="store">The accounts.</param>
        public UserManagementService(UserStore store)
        {
            this.store = store;
        }

        /// <inheritdoc/>
        public IEnumerable<string> AllUserNames
        {
            get { return this.store.Use(a => a.Values.Select(x => x.User.UserName).ToList()); }
        }

        /// <inheritdoc/>
        public IEnumerable<UserInfo> AllUsers
        {
            get { return this.store.Use(a => a.Values.Select(x => x.User.Copy()).ToList()); }
        }

        /// <inheritdoc/>
        public IEnumerable<string> AllRoles
        {
            get { return this.store.Roles; }
        }

        /// <inheritdoc/>
        public UserInfo GetUser(string userName)
        {
            return this.store.Use(a => a.ContainsKey(userName ?? string.Empty) ? a[userName].User.Copy() : null);
        }

        /// <inheritdoc/>
        public IList<string> GetRoles(string userName)
        {
            return this.store.Use(a => a.ContainsKey(userName ?? string.Empty) ? a[userName].Roles.ToList() : new List<string>());
        }

        /// <inheritdoc/>
        public void CreateAccount(bool isActivated, string password, UserInfo userInfo)
        {
            if (userInfo == null || string.IsNullOrEmpty(userInfo.UserName))
            {
                throw new ArgumentException("A user name is required.", "userInfo");
            }

            this.store.Use(a =>
            {
                if (a.ContainsKey(userInfo.UserName))
                {
                    throw new InvalidOperationException("The user " + userInfo.UserName + " exists already.");
                }

                var account = new UserStore.Account { User = userInfo.Copy(), PasswordExpired = true };
                account.User.IsActivated = isActivated;
                account.User.LastModified = DateTime.Now;
                account.SetPassword(password);
                a.Add(userInfo.UserName, account);
                return 0;
            });
        }

        /// <inheritdoc/>
        public void UpdateAccount(UserInfo userInfo)
        {
            this.Change(userInfo.UserName, account =>
            {
                account.User.FirstName = userInfo.FirstName;
                account.User.LastName = userInfo.LastName;
                account.User.Email = userInfo.Email;
            });
        }

        /// <inheritdoc/>
        public void DeleteAccount(string userName)
        {
            this.store.Use(a => a.Remove(userName));
        }

        /// <inheritdoc/>
        public void SetRoles(string userName, IEnumerable<string> roles)
        {
            var list = roles.ToList();
            this.Change(userName, account =>
            {
                account.Roles.Clear();
                account.Roles.AddRange(list.Distinct());
            });
        }

        /// <inheritdoc/>
        public void AssignRole(string userName, string role)
        {
            this.Change(userName, account =>
            {
                if (!account.Roles.Contains(role))
                {
                    account.Roles.Add(role);
                }
            });
        }

        /// <inheritdoc/>
        public void UnassignRole(string userName, string role)
        {
            this.Change(userName, account => account.Roles.Remove(role));
        }

        /// <inheritdoc/>
        public void ActivateUser(string userName)
        {
            this.Change(userName, account =>
            {
                account.User.IsActivated = true;
                account.Locked = false;
                account.WrongPasswordCount = 0;
            });
        }

        /// <inheritdoc/>
        public void DeactivateUser(string userName)
        {
            this.Change(userName, account => account.User.IsActivated = false);
        }

        /// <inheritdoc/>
        public void ForcePasswordExpiration(string userName)
        {
            this.Change(userName, account => account.PasswordExpired = true);
        }

        /// <inheritdoc/>
        public bool IsUserApproved(string userName)
        {
            return this.store.Use(a => a.ContainsKey(userName ?? string.Empty) && a[userName].Roles.Count > 0);
        }

        /// <summary>
        /// Changes an existing account.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="change">The change.</param>
        private void Change(string userName, Action<UserStore.Account> change)
        {
            this.store.Use(a =>
            {
                UserStore.Account account;
                if (!a.TryGetValue(userName ?? string.Empty, out account))
                {
                    throw new InvalidOperationException("There is no user " + userName + ".");
                }

                change(account);
                account.User.LastModified = DateTime.Now;
                return 0;
            });
        }
    }
}
