using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// Interface describing behaviors of the graph selector view model.
    /// </summary>
    public interface IGraphSelectorViewModel : IViewModel
    {
        /// <summary>
        /// Indicates that user switched from table to graph view.
        /// </summary>
        bool IsGraphSelected { get; set;}

        /// <summary>
        /// Type of currently selected graph: e.g. Raw Data.
        /// </summary>
        SelectableCurveType SelectedCurveType { get; set; }

        /// <summary>
        /// The analysis controller supports getting analysis and push it to the associated view model.
        /// </summary>
        IQuantificationAnalysisControllerBase AnalysisController { get; set; }

        /// <summary>
        /// The collection of the tube results to show per single target.
        /// </summary>
        ObservableCollection<TubeResults> TubeResults { get; }

        /// <summary>
        /// The plugin Gene Expression might be active but not necessary that it is enabled.
        /// </summary>
        bool IsGeneExpressionActive { get; set; }

        /// <summary>
        /// The plugin Gene Expression might be active but not necessary that it is enabled.
        /// </summary>
        bool IsGeneExpressionEnabled { get; set; }

        /// <summary>
        /// THe plot view model for Gene Expression
        /// </summary>
        IGeneExpressionPluginPlotViewModel GeneExpressionPlotViewModel { get; set; }
        
        /// <summary>
        /// The command to change which curve type do we want to show in the view.
        /// </summary>
        RalsatraParameterCommand<SelectableCurveType> SelectedCurveTypeCommand { get;}
    }
}
