/*
 * Declares the relative quantity plot view model. Its settable inputs are the loading and
 * pending-update flags, the results-and-grouping mode, the scale, the filtered replicates and the
 * available targets. The result containers and legend items are read-only.
 */
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.Helpers;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public interface IRelativeQuantityPlotViewModel : IViewModel
	{
		bool IsViewLoaded { get; set; }
		bool PendingResultsUpdate { get; set; }
        string YAxisLabel { get; set; }
		bool IsGraphSelected { get; set; }
		ObservableCollection<Replicate> FilteredReplicates { get; set; }
        GeneExpressionResultsAndGrouping ResultsAndGrouping { get; set; }
		ObservableCollection<RelativeQuantityPlotDataContainer> ResultsContainers { get; }
        ObservableCollection<SelectableTarget> AvailableTargets { get; set; }
        ObservableCollection<LegendItemContainer> Legend { get; }
        GeneExpressionScale SelectedGeneExpressionScale { get; set; }
        GeneExpressionAnalysis GeneExpressionAnalysis { get; set; }
        string EmptySign { get; }
        /// <summary>
        /// When omitted, the optional flag defaults to false.
        /// </summary>
        void FillResults(bool hasOnlyReferenceGeneTargetSelected = false);
    }
}
