using System.Linq;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.MitavikAuth.Services;

namespace Dalsario.GeneExpressionPlugin.Common.Services
{
    /// <summary>
    /// Class for retrieving roles
    /// </summary>
    public class RoleService : ServiceBase, IRoleService
    {
        private readonly ISessionController _sessionController;
        private readonly IUserManagementService _userManagementService;

        /// <summary>
        /// Initializes a new instance of the <see cref="RoleService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="userManagementService">The user management service.</param>
        /// <param name="container">The container.</param>
        public RoleService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUserManagementService userManagementService, IUnityContainer container)
            : base(eventAggregator, logger)
        {
            // The session controller is optional. Without a registration it stays null, and every
            // user is then treated as admin or service.
            if (container.IsRegistered<ISessionController>())
            {
                _sessionController = container.Resolve<ISessionController>();
            }

            _userManagementService = userManagementService;
        }

        /// <summary>
        /// Determines whether the user is admin or service.
        /// </summary>
        /// <returns><c>true</c> if the user is admin or service; otherwise </returns>
        public bool IsAdminOrService()
        {
            if (_sessionController == null)
            {
                // In case of no session (like in tests)
                return true;
            }

            // Roles are fetched again on every call. A null current session or user makes this
            // throw.
            var roles = _userManagementService.GetRoles(_sessionController.CurrentSession.CurrentUser.UserName);

            // This is an exact, case-sensitive match. Only "admin" in lowercase and "Service"
            // capitalised count, so "Admin" or "service" do not.
            return roles.Any(x => x.Equals("admin") || x.Equals("Service"));
        }
    }
}
