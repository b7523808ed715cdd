namespace Dalsario.Process.Dialogs.Gain
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="MeltGainSettingsView"/>.
    /// </summary>
    public interface IMeltGainSettingsView : IView
    {
    }
}
