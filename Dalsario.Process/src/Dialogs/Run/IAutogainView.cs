namespace Dalsario.Process.Dialogs.Run
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="AutogainView"/>.
    /// </summary>
    public interface IAutogainView : IView
    {
    }
}
