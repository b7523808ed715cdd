namespace Dalsario.Process.Dialogs.ExperimentEditor
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="ConfigureViewView"/>.
    /// </summary>
    public interface IConfigureViewView : IView
    {
    }
}
