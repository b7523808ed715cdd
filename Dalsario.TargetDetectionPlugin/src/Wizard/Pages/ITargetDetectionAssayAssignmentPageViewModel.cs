/*
 * Page model for assigning assays to samples in the wizard, exposing the shared wizard controller
 * and the sample types the user can choose from.
 */
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    public interface ITargetDetectionAssayAssignmentPageViewModel : IFixedPageViewModel
    {
        AssayAssignmentManipulationContainer AssayAssignmentManipulationContainer { get; }

        ITargetDetectionWizardController WizardController { get; }

        bool IsNotEditable { get; }

        ObservableCollection<SampleType> SampleTypes { get; }

        void ChangeSampleType(SampleType sampleType);

        /// <summary>
        /// Takes the single row whose helper property changed, so validation can run for that row
        /// alone.
        /// </summary>
        void ValidateDataGridHelperPropertyChanged(TemporaryAssayAssignmentInformation temporaryAssayAssignmentInformation);
    }
}
