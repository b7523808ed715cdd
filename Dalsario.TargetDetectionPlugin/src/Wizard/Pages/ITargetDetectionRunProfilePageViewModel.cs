using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    // -------------------------------------------------------------------------------------------
    // interface

    // <summary>
    // Methods and Properties for the run profile page
    // </summary>
    public interface ITargetDetectionRunProfilePageViewModel : IFixedPageViewModel
    {
        /// <summary>
        /// Gets the selected template
        /// </summary>
        Experiment SelectedTemplate { get; }
    }
}
