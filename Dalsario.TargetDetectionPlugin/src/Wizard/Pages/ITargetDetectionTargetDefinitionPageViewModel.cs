using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    // -------------------------------------------------------------------------------------------
    // interface

    /// <summary>
    /// Methods and Properties for the ITargetDetectionTargetDefinitionPageViewModel
    /// </summary>
    public interface ITargetDetectionTargetDefinitionPageViewModel : IFixedPageViewModel
    {
        /// <summary>
        /// Occurs when a target is added to the list.
        /// </summary>
        event System.EventHandler TargetAdded;
    }

}
