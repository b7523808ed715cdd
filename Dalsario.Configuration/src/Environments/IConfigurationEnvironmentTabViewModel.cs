using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Environments
{
    /// <summary>
    /// The tab container of the configuration environment: application settings, user management and cycler management.
    /// </summary>
    public interface IConfigurationEnvironmentTabViewModel : ITabControllerViewModel
    {
    }
}
