namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    /// <summary>
    /// Gives the settings of the locale (number and date formats).
    /// </summary>
    public interface ILocaleSettingsService
    {
    }
}
