namespace Dalsario.GeneExpressionPlugin.ObjectModel
{
    using System;
    using System.Collections.ObjectModel;
    using Dalsario.GeneExpressionPlugin.DataTypes;

    /// <summary>
    /// Class that contains the result container that is shown in the 
    /// SampleGroupsView and SampleGroupPlateMapDialogView.
    /// The grouping and aggregation is based on Sample and Target.
    /// There are at least as many aggregations as number of targets times number of sample groups.
    /// In case of replicates this corresponds to the number of uniquely defined wells within a sample group.
    /// </summary>
    [Serializable]
    public class AggregatedGroupResults
    {
        /// <summary>
        /// The sample group
        /// The name of the group and the samples in it
        /// </summary>
        private Dalsario.ObjectModel.Experiment.SampleGroup group;

        /// <summary>
        /// Aggregated samples results for detailed results exam
        /// On the foot of the samples results in the group aggregated results
        /// The detailed group results will be shown.
        /// For each well under aggregation of the same target (multiple replicates) we will extract only a part of the results
        /// </summary>
        private ObservableCollection<Replicate> aggregatedSamplesResults;

        /// <summary>
        /// Aggregated group results over the replicates used to see differences between target and group.
        /// </summary>
        private ObservableCollection<AggregatedGeneExpressionGroupDetails> aggregatedGroupDetails;
        /// <summary>
        /// Initializes a new instance of the AggregatedGroupResults class.
        /// </summary>
        /// <param name="sampleGroup">
        /// The sample group
        /// </param>
        /// <param name="aggregatedSamplesResults">
        /// The aggregated samples results
        /// </param>
        public AggregatedGroupResults(Dalsario.ObjectModel.Experiment.SampleGroup sampleGroup, ObservableCollection<Replicate> aggregatedSamplesResults)
        {
            // The passed collection is kept by reference, so later changes made by the caller show
            // up here. It may be null if the caller passes null.
            this.Group = sampleGroup;
            this.AggregatedSamplesResults = aggregatedSamplesResults;
            // Group details always start empty, whichever constructor is used, and are filled by
            // adding to this collection.
            this.AggregatedGroupDetails = new ObservableCollection<AggregatedGeneExpressionGroupDetails>();
        }

        /// <summary>
        /// Initializes a new instance of the AggregatedGroupResults class.
        /// </summary>
        public AggregatedGroupResults()
        {
            this.AggregatedGroupDetails = new ObservableCollection<AggregatedGeneExpressionGroupDetails>();
            // The parameterless form guarantees both collections are non-null.
            this.AggregatedSamplesResults = new ObservableCollection<Replicate>();
        }

        /// <summary>
        /// Gets or sets the sample group under aggregation
        /// </summary>
        public Dalsario.ObjectModel.Experiment.SampleGroup Group
        {
            get
            {
                return this.group;
            }

            set
            {
                this.group = value;
            }
        }

        /// <summary>
        /// Gets the samples under aggregation
        /// </summary>
        public ObservableCollection<Replicate> AggregatedSamplesResults
        {
            get
            {
                return this.aggregatedSamplesResults;
            }

            // The setters are private, so the collections are never replaced after construction
            // and existing bindings stay attached to the same instances.
            private set
            {
                this.aggregatedSamplesResults = value;
            }
        }

        /// <summary>
        /// Gets the result of the aggregated sample groups
        /// </summary>
        public ObservableCollection<AggregatedGeneExpressionGroupDetails> AggregatedGroupDetails
        {
            get
            {
                return this.aggregatedGroupDetails;
            }

            private set
            {
                this.aggregatedGroupDetails = value;
            }
        }
    }
}
