namespace Ralsatra.ApplicationFramework.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// Gives the permissions of roles as the application configuration (appSettings) states them:
    /// <c>Permissions.&lt;role&gt;</c> lists the permissions of a role, <c>Security.EmailMandatoryRoles</c>
    /// the roles whose users need an e-mail address and <c>Security.UserManagementPermission</c>
    /// the permission that allows deleting users. Lists are separated by semicolons.
    /// </summary>
    public class ConfiguredPermissionProvider : IPermissionProvider
    {
        private readonly IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfiguredPermissionProvider"/> class.
        /// </summary>
        /// <param name="container">The container, used to reach the session of the current user.</param>
        public ConfiguredPermissionProvider(IUnityContainer container)
        {
            this.container = container;
        }

        /// <summary>
        /// Gives the permissions of the roles.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns>The permissions of all the roles, each once.</returns>
        public IEnumerable<string> GetPermissions(IEnumerable<string> roles)
        {
            return (roles ?? Enumerable.Empty<string>()).SelectMany(role => ReadList("Permissions." + role)).Distinct().ToList();
        }

        /// <summary>
        /// Tells whether a user with the roles needs an e-mail address.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns><c>true</c> if one of the roles is configured so.</returns>
        public bool IsEmailMandatory(IEnumerable<string> roles)
        {
            var mandatory = ReadList("Security.EmailMandatoryRoles");
            return (roles ?? Enumerable.Empty<string>()).Any(role => mandatory.Contains(role, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Tells whether the user of the current session may manage (delete) users.
        /// </summary>
        /// <returns><c>true</c> if the session's user has the user management permission.</returns>
        public bool CurrentUserHasPermission()
        {
            var sessionController = this.container.Resolve<ISessionController>();
            return sessionController.IsSessionActive
                && sessionController.CurrentUserHasPermission(ConfigurationManager.AppSettings["Security.UserManagementPermission"] ?? "UserManagement");
        }

        private static IList<string> ReadList(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value)
                ? new List<string>()
                : value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(item => item.Trim()).ToList();
        }
    }

    /// <summary>
    /// Gives the application modes the application configuration (appSettings) states:
    /// <c>ApplicationModes</c> lists them as <c>id:name</c> separated by semicolons. Without the
    /// setting there are none and the sign-in dialogs use the standard mode.
    /// </summary>
    public class ConfiguredApplicationModeRepository : IApplicationModeRepository
    {
        /// <summary>
        /// Gives the configured application modes.
        /// </summary>
        /// <returns>The modes.</returns>
        public IEnumerable<ApplicationMode> GetAll()
        {
            var value = ConfigurationManager.AppSettings["ApplicationModes"];
            if (string.IsNullOrEmpty(value))
            {
                return new List<ApplicationMode>();
            }

            return value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(entry => entry.Split(new[] { ':' }, 2))
                .Select(parts => new ApplicationMode(int.Parse(parts[0].Trim(), System.Globalization.CultureInfo.InvariantCulture), parts.Length > 1 ? parts[1].Trim() : parts[0].Trim()))
                .ToList();
        }
    }
}
