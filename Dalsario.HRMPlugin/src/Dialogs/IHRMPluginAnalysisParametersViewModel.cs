using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.HRMPlugin.Controller;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// Interface of ViewModel for AnalysisParameters part view.
    /// </summary>
    public interface IHRMPluginAnalysisParametersViewModel : IViewModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is run finished.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is run finished; otherwise, <c>false</c>.
        /// </value>
        bool IsRunFinished { get; set; }

        /// <summary>
        /// Gets or sets the targets.
        /// </summary>
        /// <value>
        /// The targets.
        /// </value>
        ObservableCollection<Target> Targets { get; set; }

        /// <summary>
        /// Gets or sets the analysis controller.
        /// </summary>
        /// <value>
        /// The analysis controller.
        /// </value>
        IHRMPluginAnalysisController AnalysisController { get; set; }

        /// <summary>
        /// Gets or sets the selected target.
        /// </summary>
        /// <value>
        /// The selected target.
        /// </value>
        Target SelectedTarget { get; set; }

        /// <summary>
        /// Gets the analysis parameters sub view models.
        /// </summary>
        /// <value>
        /// The analysis parameters.
        /// </value>
        ObservableCollection<IViewModel> AnalysisParametersSubViewModels { get; }
    }
}
