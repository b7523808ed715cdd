namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System.Collections.ObjectModel;
    using System.Linq;

    using Dalsario.GeneExpressionPlugin.ContainerObject;
    using Dalsario.GeneExpressionPlugin.DataTypes;

    /// <summary>
    /// The filtering of the replicates shown in the samples table.
    /// </summary>
    public sealed partial class GeneExpressionSamplesTableViewModel
    {
        /// <summary>
        /// Keeps the replicates that show gene expression results (not those of internal controls) and rebuilds the
        /// rows of the table: one per sample, with one results entry per replicate (target, acquisition) of that sample.
        /// </summary>
        private void FilterRepliactes()
        {
            if (this.Replicates == null)
            {
                return;
            }

            this.FilteredReplicates = new ObservableCollection<Replicate>(this.Replicates.Where(replicate => replicate.ShowGeneExpressionResults));

            foreach (ReplicateContainer container in this.ReplicatesContainer)
            {
                container.Dispose();
            }

            this.ReplicatesContainer.Clear();
            foreach (IGrouping<Dalsario.ObjectModel.Experiment.Sample, Replicate> sampleReplicates in this.FilteredReplicates.GroupBy(replicate => replicate.SampleResults.Sample))
            {
                var container = new ReplicateContainer(sampleReplicates.Key);
                // Every row keeps its targets in the same (acquisition) order, as the view finds a column's index from the first row.
                foreach (Replicate replicate in sampleReplicates.OrderBy(replicate => replicate.SampleResults.Acquisition?.AcquisitionPointID, System.StringComparer.Ordinal))
                {
                    container.AcquisitionSampleResults.Add(new ReplicateResultsContainer(replicate, this.constantsService.EmptySymbol));
                }

                this.ReplicatesContainer.Add(container);
            }

            this.OnReplicatesContainerUpdated();
        }
    }
}
