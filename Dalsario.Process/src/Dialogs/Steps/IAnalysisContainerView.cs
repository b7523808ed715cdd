namespace Dalsario.Process.Dialogs.Steps
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="AnalysisContainerView"/>.
    /// </summary>
    public interface IAnalysisContainerView : IView
    {
    }
}
