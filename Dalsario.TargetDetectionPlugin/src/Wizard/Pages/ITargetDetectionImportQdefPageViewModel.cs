using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    /// <summary>
    /// View model of the wizard page that imports a plate file (.qdef).
    /// </summary>
    public interface ITargetDetectionImportQdefPageViewModel : IFixedPageViewModel
    {
    }
}
