/*
 * Declares the samples results table view model, which combines two table base contracts. It
 * exposes replicates in three forms: a settable full collection, a read-only filtered collection
 * and container wrappers. It also gives the experiment acquisitions.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.AnalysisLibrary.Interfaces;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public interface IGeneExpressionSamplesTableViewModel : IResultsTablesSamplesViewModelBase, IResultsTablesViewModelBase
    {
        ObservableCollection<Replicate> Replicates { get; set; }
        ObservableCollection<Replicate> FilteredReplicates { get; }
        ObservableCollection<ReplicateContainer> ReplicatesContainer { get; }
        IList<Acquisition> ExperimentAcquisitions { get; }
    }
}
