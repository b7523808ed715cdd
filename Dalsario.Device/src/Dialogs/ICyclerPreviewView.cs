namespace Dalsario.Device.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of the cycler preview (<see cref="ICyclerPreviewViewModel"/>).
    /// </summary>
    public interface ICyclerPreviewView : IView
    {
    }
}
