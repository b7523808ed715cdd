using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Wizard
{
    /// <summary>
    /// View model of the target detection wizard: its pages, the navigation between them and the finish.
    /// </summary>
    public interface ITargetDetectionWizardViewModel : IViewModel
    {
    }
}
