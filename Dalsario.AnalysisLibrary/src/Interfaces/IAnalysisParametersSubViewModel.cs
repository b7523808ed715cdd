using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the analysis parameter sub-view model.
    /// </summary>
    public interface IAnalysisParametersSubViewModel : 
        IViewModel
    {
        /// <summary>
        /// Contains target and bool indicating if it should be highlighted.
        /// </summary>
        SelectableTarget SelectableTarget { get; set; }

        /// <summary>
        /// The analysis controller supports getting analysis and push it to the associated view model.
        /// </summary>
        IQuantificationAnalysisControllerBase AnalysisController { get; set; }
    }
}
