namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Stores the settings of the user management.
    /// </summary>
    public interface IUserManagementSettingsRepository : IRepositoryWithTypedId<UserManagementSettings, int>
    {
        /// <summary>
        /// Gets the settings of the user management.
        /// </summary>
        UserManagementSettings GetUserManagementSettings { get; }
    }
}
