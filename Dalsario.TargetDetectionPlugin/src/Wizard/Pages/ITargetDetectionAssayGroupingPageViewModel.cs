using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    /// <summary>
    /// Wizard page where targets are grouped into assays.
    /// </summary>
    public interface ITargetDetectionAssayGroupingPageViewModel : IFixedPageViewModel
    {
        /// <summary>
        /// Selected template
        /// </summary>
        Experiment SelectedTemplate { get; set; }

        /// <summary>
        /// Tells whether the wizard may move on from this page.
        /// </summary>
        bool CanMoveToNextStep { get; }

        /// <summary>
        /// Target Detection containers which are built based on the request from user for defining the targets of an assay.
        /// </summary>
        ObservableCollection<AssayContainer> AssayContainers { get; }

        /// <summary>
        /// Target container objects generated from the targets of the template (standart templates) and from the choosen template from user (choice in the dropdown list).
        /// </summary>
        ObservableCollection<AssayGroupingTargetContainer> AvailableAssayGroupingTargetContainers { get; }
    }
}
