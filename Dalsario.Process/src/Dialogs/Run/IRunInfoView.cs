namespace Dalsario.Process.Dialogs.Run
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="RunInfoView"/>.
    /// </summary>
    public interface IRunInfoView : IView
    {
    }
}
