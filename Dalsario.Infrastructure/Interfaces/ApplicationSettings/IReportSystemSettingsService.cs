namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    /// <summary>
    /// Gives the system settings of the reports.
    /// </summary>
    public interface IReportSystemSettingsService
    {
    }
}
