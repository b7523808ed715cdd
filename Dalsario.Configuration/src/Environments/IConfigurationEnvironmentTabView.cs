using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Environments
{
    /// <summary>
    /// The view holding the tabs of the configuration environment.
    /// </summary>
    public interface IConfigurationEnvironmentTabView : IView
    {
    }
}
