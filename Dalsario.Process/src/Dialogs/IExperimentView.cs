namespace Dalsario.Process.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="ExperimentView"/>.
    /// </summary>
    public interface IExperimentView : IView
    {
    }
}
