using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Dialogs.ApplicationSettings
{
    /// <summary>
    /// The view of the application settings tab.
    /// </summary>
    public interface IApplicationSettingsView : IView
    {
    }
}
