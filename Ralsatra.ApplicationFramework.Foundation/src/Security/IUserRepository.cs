using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// Defines the interface of a user repository in the field of the applications toolkit.
    /// </summary>
    public interface IUserRepository : IRepository<UserInfo>, IRepositoryWithTypedId<UserInfo, int>
    {
        /// <summary>
        /// Gets the user by the username.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>The instance matching the username.</returns>
        UserInfo GetByUserName(string userName);
    }
}
