using System.Collections.Generic;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// Provides a interface for a class that provides permissions for a role.
    /// </summary>
    public interface IPermissionProvider
    {
        /// <summary>
        /// Gets the permissions for the given roles.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns>The permissions.</returns>
        IEnumerable<string> GetPermissions(IEnumerable<string> roles);

        /// <summary>
        /// Determines if an email adress is mandatory for the given roles.
        /// </summary>
        /// <param name="roles">The roles.</param>
        bool IsEmailMandatory(IEnumerable<string> roles);

		/// <summary>
		/// Gets the permission of the currentl Session User has permission as set in Ralsatra Auth
		/// </summary>
		bool CurrentUserHasPermission();
    }
}
