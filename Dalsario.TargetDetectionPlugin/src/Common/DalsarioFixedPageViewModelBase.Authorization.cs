namespace Dalsario.TargetDetectionPlugin.Common
{
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// The permission check of the wizard pages.
    /// </summary>
    public abstract partial class DalsarioFixedPageViewModelBase
    {
        /// <summary>
        /// Tells whether the signed-in user holds a permission. Without a session controller (no
        /// sign-in, as in tests) everything is allowed, as the role service does.
        /// </summary>
        /// <param name="permission">The permission.</param>
        /// <returns>True if the user holds the permission.</returns>
        protected bool IsAuthorized(string permission)
        {
            if (!this.Container.IsRegistered<ISessionController>())
            {
                return true;
            }

            return this.Container.Resolve<ISessionController>().CurrentUserHasPermission(permission);
        }
    }
}
