// Stand-in for the sign-in library's authentication (Ralsatra.GalteLin / Ralsatra.MitavikAuth), on the in-memory UserStore.
using System;
using System.Linq;
using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Checks credentials against the accounts of a <see cref="UserStore"/> and changes passwords.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        /// <summary>
        /// The accounts.
        /// </summary>
        private readonly UserStore store;

        /// <summary>
        /// The settings.
        /// </summary>
        private readonly ISecurityConfiguration securityConfiguration;

        /// <summary>
        /// The earlier passwords.
        /// </summary>
        private readonly IPasswordHistoryService passwordHistory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationService"/> class.
        /// </summary>
        /// <param name="store">The accounts.</param>
        /// <param name="securityConfiguration">The settings.</param>
        /// <param name="passwordHistory">The earlier passwords.</param>
        public AuthenticationService(UserStore store, ISecurityConfiguration securityConfiguration, IPasswordHistoryService passwordHistory)
        {
            this.store = store;
            this.securityConfiguration = securityConfiguration;
            this.passwordHistory = passwordHistory;
            this.MaximumLoginAttempts = 3;
        }

        /// <summary>
        /// Gets or sets the number of wrong passwords in a row after which an account is locked.
        /// </summary>
        public int MaximumLoginAttempts { get; set; }

        /// <inheritdoc/>
        public AuthenticationResult CheckCredentials(string password, string userName)
        {
            var result = this.store.Use(a =>
            {
                UserStore.Account account;
                if (a.Count == 0 && !string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                {
                    // The store is empty (as at every start): the first sign-in makes an account with every role,
                    // from which user management makes the others.
                    account = new UserStore.Account { User = new UserInfo(userName, DateTime.Now, true) };
                    account.SetPassword(password);
                    account.Roles.AddRange(this.store.Roles);
                    a.Add(userName, account);
                }

                if (!a.TryGetValue(userName ?? string.Empty, out account))
                {
                    return new AuthenticationResult(AuthenticationStatus.UsernameOrPasswordIsNotCorrect, null, null);
                }

                if (account.Locked)
                {
                    return new AuthenticationResult(AuthenticationStatus.LockedByWrongPasswordCounter, account.User.Copy(), null);
                }

                if (!account.User.IsActivated)
                {
                    return new AuthenticationResult(AuthenticationStatus.UserIsDeactivated, account.User.Copy(), null);
                }

                if (!account.IsPassword(password))
                {
                    return new AuthenticationResult(this.CountWrongPassword(account), account.User.Copy(), null);
                }

                account.WrongPasswordCount = 0;
                if (account.PasswordExpired)
                {
                    return new AuthenticationResult(AuthenticationStatus.PasswordChangeRequired, account.User.Copy(), account.Roles);
                }

                if (account.Roles.Count == 0)
                {
                    return new AuthenticationResult(AuthenticationStatus.NoRolesAssigned, account.User.Copy(), null);
                }

                return new AuthenticationResult(AuthenticationStatus.AuthenticationSucceeded, account.User.Copy(), account.Roles);
            });

            if (result.Status == AuthenticationStatus.AuthenticationSucceeded && this.securityConfiguration != null)
            {
                this.securityConfiguration.LastLoggedInUser = result.UserInformation.UserName;
            }

            return result;
        }

        /// <inheritdoc/>
        public AuthenticationResult ChangePassword(string oldPassword, string newPassword, string userName)
        {
            return this.store.Use(a =>
            {
                UserStore.Account account;
                if (!a.TryGetValue(userName ?? string.Empty, out account))
                {
                    return new AuthenticationResult(AuthenticationStatus.UsernameOrPasswordIsNotCorrect, null, null);
                }

                if (account.Locked)
                {
                    return new AuthenticationResult(AuthenticationStatus.LockedByWrongPasswordCounter, account.User.Copy(), null);
                }

                if (!account.User.IsActivated)
                {
                    return new AuthenticationResult(AuthenticationStatus.UserIsDeactivated, account.User.Copy(), null);
                }

                if (!account.IsPassword(oldPassword))
                {
                    return new AuthenticationResult(this.CountWrongPassword(account), account.User.Copy(), null);
                }

                account.WrongPasswordCount = 0;
                if (account.IsPassword(newPassword))
                {
                    return new AuthenticationResult(AuthenticationStatus.UsedNewPasswordBefore, account.User.Copy(), null);
                }

                if (this.passwordHistory != null && this.passwordHistory.IsInHistory(userName, newPassword))
                {
                    return new AuthenticationResult(AuthenticationStatus.InPasswordHistory, account.User.Copy(), null);
                }

                if (this.passwordHistory != null)
                {
                    this.passwordHistory.Add(userName, oldPassword);
                }

                account.SetPassword(newPassword);
                account.PasswordExpired = false;
                return new AuthenticationResult(AuthenticationStatus.PasswordChanged, account.User.Copy(), account.Roles);
            });
        }

        /// <inheritdoc/>
        public void ResetPassword(string password, string userName)
        {
            this.Change(userName, account =>
            {
                account.SetPassword(password);
                account.PasswordExpired = true;
                account.Locked = false;
                account.WrongPasswordCount = 0;
            });
        }

        /// <inheritdoc/>
        public void SetPassword(string password, string userName)
        {
            this.Change(userName, account => account.SetPassword(password));
        }

        /// <summary>
        /// Counts a wrong password and locks the account when too many came in a row.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <returns>The status to report.</returns>
        private AuthenticationStatus CountWrongPassword(UserStore.Account account)
        {
            account.WrongPasswordCount++;
            if (this.MaximumLoginAttempts > 0 && account.WrongPasswordCount >= this.MaximumLoginAttempts)
            {
                account.Locked = true;
                return AuthenticationStatus.LockedByWrongPasswordCounter;
            }

            return AuthenticationStatus.UsernameOrPasswordIsNotCorrect;
        }

        /// <summary>
        /// Changes an existing account.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="change">The change.</param>
        private void Change(string userName, System.Action<UserStore.Account> change)
        {
            this.store.Use(a =>
            {
                UserStore.Account account;
                if (!a.TryGetValue(userName ?? string.Empty, out account))
                {
                    throw new System.InvalidOperationException("There is no user " + userName + ".");
                }

                change(account);
                return 0;
            });
        }
    }
}
