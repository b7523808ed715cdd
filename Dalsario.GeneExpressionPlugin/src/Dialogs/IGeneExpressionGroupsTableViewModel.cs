/*
 * Declares the groups results table view model. On top of the shared table base, it exposes the
 * analysis controller, the aggregated results controller, group detail and group result
 * containers, a tri-state select-all flag and the experiment acquisitions.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.ContainerObject;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public interface IGeneExpressionGroupsTableViewModel : IResultsTablesViewModelBase
    {
        IGeneExpressionAnalysisController GeneExpressionAnalysisController { get; }
        IAggregatedResultsController GeneExpressionAggregatedResultsController { get; }
        ObservableCollection<AggregatedGroupDetailsContainer> Groups { get; }
        ObservableCollection<GroupResultsContainer> GroupResultsContainer { get; }
        bool? AllGroupsSelected { get; set; }
        IList<Acquisition> ExperimentAcquisitions { get; }
    }
}
