namespace Dalsario.Process.Dialogs.Steps
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="SampleLayoutView"/>.
    /// </summary>
    public interface ISampleLayoutView : IView
    {
    }
}
