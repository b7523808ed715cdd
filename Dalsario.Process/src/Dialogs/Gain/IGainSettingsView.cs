namespace Dalsario.Process.Dialogs.Gain
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="GainSettingsView"/>.
    /// </summary>
    public interface IGainSettingsView : IView
    {
    }
}
