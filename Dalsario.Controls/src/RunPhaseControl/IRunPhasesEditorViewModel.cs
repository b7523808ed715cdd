/*
 * Contract for an editor that holds run phases twice: as view models in RunPhases and as object
 * model phases in ObjectModelRunPhases. It adds methods to update phases, clear them and update
 * acquisition names. HasValidationErrors is read-only, so callers can query it but not set it.
 */
namespace Dalsario.Controls.RunPhaseControl
{
    using System.Collections.ObjectModel;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.Infrastructure.Interfaces.RunProfile;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    public interface IRunPhasesEditorViewModel : IViewModel
    {
        /// <summary>
        /// Both collections are settable and independent in the contract, so keeping the two lists
        /// matched falls to the implementation and its callers.
        /// </summary>
        ObservableCollection<IRunPhaseViewModel> RunPhases
        {
            get;
            set;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "DT This list can be changed from outside, therefore it should not be readonly")]
        ObservableCollection<IRunPhase> ObjectModelRunPhases
        {
            get;
            set;
        }

        void UpdatePhases();

        void ClearRunPhases();

        void UpdateAcquisitionNames();

        bool IsEditable 
        {
            get;
            set;
        }

        bool HasValidationErrors
        {
            get;
        }
    }
}
