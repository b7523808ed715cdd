namespace Dalsario.Process.Dialogs.RunPhaseControl
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="BirdViewView"/>.
    /// </summary>
    public interface IBirdViewView : IView
    {
    }
}
