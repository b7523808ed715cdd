using System.Collections.Generic;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// Gives the application modes a user can sign in to.
    /// </summary>
    public interface IApplicationModeRepository
    {
        /// <summary>
        /// Gets all application modes.
        /// </summary>
        /// <returns>The modes; none means the standard mode only.</returns>
        IEnumerable<ApplicationMode> GetAll();
    }
}
