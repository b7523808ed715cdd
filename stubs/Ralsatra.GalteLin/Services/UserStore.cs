// Stand-in for the sign-in library's account store (Ralsatra.GalteLin / Ralsatra.MitavikAuth): the accounts are
// held in memory; there are no built-in accounts: the first sign-in into the empty store makes an account with every
// role (AuthenticationService.CheckCredentials), every other account is made through IUserManagementService.CreateAccount.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Holds the accounts, their salted password hashes, roles and counters.
    /// One instance is shared by the authentication and the user management service.
    /// </summary>
    public class UserStore
    {
        /// <summary>
        /// Iterations of the password hash.
        /// </summary>
        private const int HashIterations = 10000;

        /// <summary>
        /// Accounts by lower-case user name.
        /// </summary>
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The roles that can be assigned.
        /// </summary>
        private readonly List<string> roles = new List<string>();

        /// <summary>
        /// Guards the collections.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="UserStore"/> class with no accounts and the roles
        /// listed, separated by commas, in the appSetting Security.Roles.
        /// </summary>
        public UserStore()
            : this((System.Configuration.ConfigurationManager.AppSettings["Security.Roles"] ?? string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(role => role.Trim()))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserStore"/> class with no accounts.
        /// </summary>
        /// <param name="roles">The roles that can be assigned.</param>
        public UserStore(IEnumerable<string> roles)
        {
            this.roles.AddRange(roles);
        }

        /// <summary>
        /// Gets the roles that can be assigned.
        /// </summary>
        public IList<string> Roles
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.roles.ToList();
                }
            }
        }

        /// <summary>
        /// Adds a role that can be assigned.
        /// </summary>
        /// <param name="role">The role.</param>
        public void AddRole(string role)
        {
            lock (this.syncRoot)
            {
                if (!this.roles.Contains(role))
                {
                    this.roles.Add(role);
                }
            }
        }

        /// <summary>
        /// Runs an action on the accounts while they are locked.
        /// </summary>
        /// <typeparam name="T">The result type.</typeparam>
        /// <param name="action">The action.</param>
        /// <returns>The action's result.</returns>
        internal T Use<T>(Func<Dictionary<string, Account>, T> action)
        {
            lock (this.syncRoot)
            {
                return action(this.accounts);
            }
        }

        /// <summary>
        /// Makes a salted hash of a password.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="salt">The salt.</param>
        /// <returns>The hash.</returns>
        internal static byte[] Hash(string password, byte[] salt)
        {
            using (var derive = new Rfc2898DeriveBytes(password ?? string.Empty, salt, HashIterations))
            {
                return derive.GetBytes(32);
            }
        }

        /// <summary>
        /// Makes a new random salt.
        /// </summary>
        /// <returns>The salt.</returns>
        internal static byte[] NewSalt()
        {
            var salt = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }

            return salt;
        }

        /// <summary>
        /// One stored account.
        /// </summary>
        internal class Account
        {
            public UserInfo User;
            public byte[] Salt;
            public byte[] PasswordHash;
            public bool PasswordExpired;
            public int WrongPasswordCount;
            public bool Locked;
            public readonly List<string> Roles = new List<string>();

            /// <summary>
            /// Sets the password.
            /// </summary>
            /// <param name="password">The password.</param>
            public void SetPassword(string password)
            {
                this.Salt = NewSalt();
                this.PasswordHash = Hash(password, this.Salt);
            }

            /// <summary>
            /// Checks the password in constant time.
            /// </summary>
            /// <param name="password">The password.</param>
            /// <returns>True if it matches.</returns>
            public bool IsPassword(string password)
            {
                var hash = Hash(password, this.Salt);
                var difference = 0;
                for (var i = 0; i < hash.Length; i++)
                {
                    difference |= hash[i] ^ this.PasswordHash[i];
                }

                return difference == 0;
            }
        }
    }
}
