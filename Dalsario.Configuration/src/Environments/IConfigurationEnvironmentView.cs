using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Environments
{
    /// <summary>
    /// The view of the configuration environment.
    /// </summary>
    public interface IConfigurationEnvironmentView : IView
    {
    }
}
