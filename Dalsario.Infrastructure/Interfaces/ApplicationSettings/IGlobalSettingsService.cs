namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    /// <summary>
    /// Gives the global settings.
    /// </summary>
    public interface IGlobalSettingsService
    {
    }
}
