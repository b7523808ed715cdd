namespace Dalsario.Process.Environments
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="ExperimentEnvironmentView"/>.
    /// </summary>
    public interface IExperimentEnvironmentView : IView
    {
    }
}
