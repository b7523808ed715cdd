using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Wizard
{
    /// <summary>
    /// View of the modal dialog that shows the target detection wizard.
    /// </summary>
    public interface ITargetDetectionModalForWizardView : IView
    {
    }

    /// <summary>
    /// View of the target detection wizard.
    /// </summary>
    public interface ITargetDetectionWizardView : IView
    {
    }
}
