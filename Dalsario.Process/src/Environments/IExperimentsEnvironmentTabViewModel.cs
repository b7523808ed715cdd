namespace Dalsario.Process.Environments
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view model <see cref="ExperimentsEnvironmentTabViewModel"/>.
    /// </summary>
    public interface IExperimentsEnvironmentTabViewModel : IViewModel
    {
    }
}
