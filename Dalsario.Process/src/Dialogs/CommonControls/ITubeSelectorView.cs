namespace Dalsario.Process.Dialogs.CommonControls
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="TubeSelectorView"/>.
    /// </summary>
    public interface ITubeSelectorView : IView
    {
    }
}
