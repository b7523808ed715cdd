namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Stores the settings of the home screen of each user.
    /// </summary>
    public interface IHomeScreenSettingsRepository : IRepositoryWithTypedId<HomeScreenSettings, int>
    {
        /// <summary>
        /// Gets the settings of a user.
        /// </summary>
        /// <param name="userName">The name of the user.</param>
        /// <returns>The settings, or <c>null</c>.</returns>
        HomeScreenSettings GetByUserName(string userName);
    }
}
