using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.ObjectModel.Experiment;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// Interface describing behaviors of the analysis parameters view model.
    /// </summary>
    public interface IAnalysisParametersViewModel : 
        IViewModel
    {
        /// <summary>
        /// AnalysisParametersViewModel needs this information to know whether a run has finished or not to update
        /// its state for Threshold and Manual selection of this threshold
        /// </summary>
        bool IsRunFinished { get; set; }
        
        /// <summary>
        /// Targets in this collection are bound to a tab control in the view and different settings are assigned to each one.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
        ObservableCollection<Target> Targets { get; set; }

        /// <summary>
        /// The analysis controller supports getting analysis and push it to the associated view model.
        /// </summary>
        IQuantificationAnalysisControllerBase AnalysisController { get; set; }

        /// <summary>
        /// If not null this target tab will be activated in the view.
        /// </summary>
        Target SelectedTarget { get; set; }

        /// <summary>
        /// threshold value for a manual mode 
        /// </summary>
        double? Threshold { get; set; }

        /// <summary>
        /// True if the threshold is set automatically.
        /// </summary>
        bool IsAutoThresholdEnabled { get; set; }

        /// <summary>
        /// Command which change the auto threshold mode to manual or vice versa
        /// </summary>
        RalsatraCommand AutoThresholdCommand { get; set; }

        /// <summary>
        /// The collection of the available subviewmodels.
        /// </summary>
        ObservableCollection<IAnalysisParametersSubViewModel> AnalysisParametersSubViewModels { get; }
    }
}
