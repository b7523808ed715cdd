namespace Dalsario.Infrastructure.Interfaces.Environments
{
    using Ralsatra.ApplicationFramework.Presentation.Environments;

    /// <summary>
    /// View model of the home environment (the start screen with the recent experiments, the
    /// favourite templates and the wizards of the plug-ins).
    /// </summary>
    public interface IHomeEnvironmentViewModel : IEnvironmentViewModel
    {
    }
}
