/*
 * Decides whether the signed-in user holds a privileged role and uses that answer to lock or
 * unlock each target's threshold, normalization and melt settings on a quantification analysis.
 * The session controller is taken from the container only if it is registered. Without one, every
 * caller counts as privileged, so nothing becomes read-only. UpdateReadOnlyProperties calls
 * IsAdminOrService once and writes the same flag to every target's settings.
 */
using System.Linq;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.MitavikAuth.Services;

using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
    /// <summary>
    /// Class for retrieving roles
    /// </summary>
    public class RoleService : ServiceBase, IRoleService
    {
        /// <summary>
        /// Stays null when the container has no ISessionController registration; IsAdminOrService
        /// then reports true.
        /// </summary>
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
            // Checking the registration first means resolving is skipped when no session
            // controller exists, and the field is left null instead.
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

            // Roles are fetched for the current session's user on every call, so the answer
            // follows whoever is signed in at that moment.
            var roles = _userManagementService.GetRoles(_sessionController.CurrentSession.CurrentUser.UserName);

            // Matching is exact and case-sensitive on the two strings as written, so a role named
            // "Admin" or "service" would not count.
            return roles.Any(x => x.Equals("admin") || x.Equals("Service"));
        }

        /// <summary>
        /// Updates the read only properties.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <param name="targets">The targets.</param>
        public void UpdateReadOnlyProperties(BasicQuantificationAnalysisBase analysis, System.Collections.Generic.IList<Target> targets)
        {
            // Inverted so that privileged users get false and their fields stay editable. It is
            // computed once, so all targets and settings below share one value.
            bool isReadOnly = !IsAdminOrService();

            foreach (var target in targets)
            {
                // The read-only map is keyed by target, and each target in the list gets an entry
                // set or overwritten.
                analysis.IsFluorescenceThresholdReadOnly[target] = isReadOnly;
            }

            foreach (var target in targets)
            {
                analysis.IsLeftThresholdReadOnly[target] = isReadOnly;
            }

            foreach (var target in targets)
            {
                // NormalizationSettings is indexed directly with no key check, so every target
                // passed in must already have an entry. All fifteen options get the same flag.
                analysis.NormalizationSettings[target].IsAreCropCycleOptionsEnabledReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsAreNormalizationOptionsEnabledReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsCropFromStartReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsCropToEndReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsFilterReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsMinTakeoffPointReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsNTCThresholdReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsReactionEfficiencyThresholdReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsRemoveNonAmplifiedCurvesReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsStartNormalizationFromCycleReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsTakeOffPointAdjustmentEnabledReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsTakeoffSetValueReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsUseDynamicTubeReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsUseIgnoreFirstReadOnly = isReadOnly;
                analysis.NormalizationSettings[target].IsUseSlopeCorrectionReadOnly = isReadOnly;
            }

            foreach (var target in targets)
            {
                // Melt settings are looked up only after a key check, so targets without melt
                // settings are skipped rather than added.
                if (analysis.MeltSettings.ContainsKey(target))
                {
                    analysis.MeltSettings[target].IsDetermineMeltPeaksReadOnly = isReadOnly;
                    analysis.MeltSettings[target].IsMeltFlipSignsReadOnly = isReadOnly;
                    analysis.MeltSettings[target].IsMeltPeakThresholdReadOnly = isReadOnly;
                    analysis.MeltSettings[target].IsMeltTemperatureThresholdReadOnly = isReadOnly;
                }
            }
        }
    }
}
