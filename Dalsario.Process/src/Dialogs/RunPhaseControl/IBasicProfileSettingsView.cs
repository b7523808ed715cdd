namespace Dalsario.Process.Dialogs.RunPhaseControl
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="BasicProfileSettingsView"/>.
    /// </summary>
    public interface IBasicProfileSettingsView : IView
    {
    }
}
