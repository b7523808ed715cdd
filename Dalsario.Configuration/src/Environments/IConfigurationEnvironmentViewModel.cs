using Ralsatra.ApplicationFramework.Presentation.Environments;

namespace Dalsario.Configuration.Environments
{
    /// <summary>
    /// The configuration environment.
    /// </summary>
    public interface IConfigurationEnvironmentViewModel : IEnvironmentViewModel
    {
    }
}
