namespace Dalsario.GeneExpressionPlugin.ObjectModel
{
    using System;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Class that contains the result container that is shown in the 
    /// SampleGroupsView and SampleGroupPlateMapDialogView.
    /// It contains also the property IsSelected, only the AggregatedSamplesView can set this property
    /// otherwise the property IsSelected would have no effect on aggregation.
    /// </summary>
    [Serializable]
    public class AggregatedGeneExpressionGroupDetails : AggregatedDetails
    {
        /// <summary>
        /// The Mean of the Relative Quantity
        /// </summary>
        private double? rqMean;

        /// <summary>
        /// The Standard Deviation of the Relative Quantity
        /// </summary>
        private double? rqSd;

        /// <summary>
        /// Initializes a new instance of the AggregatedGeneExpressionGroupDetails class.
        /// </summary>
        /// <param name="isSelected">
        /// Indicates whether the grid is selected or not
        /// </param> 
        /// <param name="target">
        /// The target
        /// </param>
        /// <param name="acq">
        /// The acquisition
        /// </param>
        /// <param name="cqMean"> 
        /// Cq mean of grouped samples
        /// </param>
        /// <param name="cqSd">
        /// Cq standard deviation of grouped samples
        /// </param>
        /// <param name="rqMean"> 
        /// Rq mean of grouped samples
        /// </param>
        /// <param name="rqSd">
        /// Rq standard deviation of grouped samples
        /// </param>
        public AggregatedGeneExpressionGroupDetails(bool? isSelected, Target target, Acquisition acq, double? cqMean, double? cqSd, double? rqMean, double? rqSd) : base(isSelected, target, acq, cqMean, cqSd)
        {
            // The Cq values and the selection are set by the base constructor before the Rq
            // statistics are assigned here.
            this.RqMean = rqMean;
            this.RqSd = rqSd;
        }

        /// <summary>
        /// Initializes a new instance of the AggregatedGeneExpressionGroupDetails class.
        /// </summary>
        public AggregatedGeneExpressionGroupDetails()
        {
        }

        /// <summary>
        /// Gets or sets the Rq mean of the grouped results
        /// </summary>
        public double? RqMean
        {
            // A null Rq mean means no relative quantity could be aggregated for the group. Like
            // the other fields, it raises no change notification.
            get
            {
                return this.rqMean;
            }

            set
            {
                this.rqMean = value;
            }
        }

        /// <summary>
        /// Gets or sets the Rq standard deviation of the grouped results
        /// </summary>
        public double? RqSd
        {
            // RqSd is independent of RqMean, so a mean can exist with a null standard deviation,
            // for example for a single replicate.
            get
            {
                return this.rqSd;
            }

            set
            {
                this.rqSd = value;
            }
        }
    }
}
