namespace Dalsario.Infrastructure.Interfaces.Environments
{
    using Ralsatra.ApplicationFramework.Presentation.Environments;

    /// <summary>
    /// View model of the environment of the open experiments.
    /// </summary>
    public interface IExperimentEnvironmentViewModel : IEnvironmentViewModel
    {
    }
}
