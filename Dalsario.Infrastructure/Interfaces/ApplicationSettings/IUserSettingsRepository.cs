namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Stores the settings of each user.
    /// </summary>
    public interface IUserSettingsRepository : IRepositoryWithTypedId<UserSettings, int>
    {
        /// <summary>
        /// Gets the settings of a user.
        /// </summary>
        /// <param name="userName">The name of the user.</param>
        /// <returns>The settings, or <c>null</c>.</returns>
        UserSettings GetByUserName(string userName);
    }
}
