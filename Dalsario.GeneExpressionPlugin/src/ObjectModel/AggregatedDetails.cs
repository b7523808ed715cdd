namespace Dalsario.GeneExpressionPlugin.ObjectModel
{
    using System;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Base class for the result container of the AggregatedSamplesView
    /// It contains also the property IsSelected, only the AggregatedSamplesView can set this property
    /// otherwise the property IsSelected would have no effect on aggregation.
    /// </summary>
    [Serializable]
    public class AggregatedDetails
    {
        /// <summary>
        /// Indicates whether the grid is selected or not
        /// </summary>
        private bool? isSelected;

        /// <summary>
        /// The Tube signature is used to identify a unique aggregation result
        /// </summary>
        private int tubesSignature;

        /// <summary>
        /// The <see cref="Target"/> 
        /// </summary>
        private Target associatedTarget;

        /// <summary>
        /// The <see cref="Acquisition"/> Object used to acquire the AggregatedDetails
        /// </summary>
        private Acquisition associatedAcquisition;

        /// <summary>
        /// The Mean of the Ct Results
        /// </summary>
        private double? cqMean;

        /// <summary>
        /// The Standard Deviation of the Ct Results
        /// </summary>
        private double? cqSd;

        /// <summary>
        /// Initializes a new instance of the AggregatedDetails class.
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
        public AggregatedDetails(bool? isSelected, Target target, Acquisition acq, double? cqMean, double? cqSd)
        {
            // The values are stored as given. Null Cq statistics mean no result, and a null
            // IsSelected is a third state distinct from true and false.
            this.IsSelected = isSelected;
            this.AssociatedTarget = target;
            this.AssociatedAcquisition = acq;
            this.CqMean = cqMean;
            this.CqSd = cqSd;
        }

        /// <summary>
        /// Initializes a new instance of the AggregatedDetails class.
        /// </summary>
        public AggregatedDetails()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the grid is selected or not
        /// </summary>
        public bool? IsSelected
        {
            // This is a plain field with no change notification, so bound views do not refresh
            // when it is set from code.
            get
            {
                return this.isSelected;
            }

            set
            {
                this.isSelected = value;
            }
        }

        /// <summary>
        /// Gets or sets the TubesSignature.
        /// The Tube signature is used to identify a unique aggregation result
        /// </summary>
        public int TubesSignature
        {
            // TubesSignature is not set by either constructor, so it stays 0 until assigned. Code
            // that uses it to tell aggregation results apart must set it first.
            get
            {
                return this.tubesSignature;
            }

            set
            {
                this.tubesSignature = value;
            }
        }

        /// <summary>
        /// Gets or sets the associated target under aggregation
        /// In general this has to be equal to the target under aggregation 
        /// but we still want to implement this check to be safe.
        /// </summary>
        public Target AssociatedTarget
        {
            // Both constructors leave this null unless a target is passed, so readers must allow a
            // missing target.
            get
            {
                return this.associatedTarget;
            }

            set
            {
                this.associatedTarget = value;
            }
        }

        /// <summary>
        /// Gets or sets the associated acquisition under aggregation
        /// </summary>
        public Acquisition AssociatedAcquisition
        {
            get
            {
                return this.associatedAcquisition;
            }

            set
            {
                this.associatedAcquisition = value;
            }
        }

        /// <summary>
        /// Gets or sets the Cq mean of the grouped amplification plot results
        /// </summary>
        public double? CqMean
        {
            // When there is no valid Cq for the group, the value is null rather than 0, so zero
            // stays a real measurement.
            get
            {
                return this.cqMean;
            }

            set
            {
                this.cqMean = value;
            }
        }

        /// <summary>
        /// Gets or sets the Cq standard deviation of the grouped amplification plot results
        /// </summary>
        public double? CqSd
        {
            get
            {
                return this.cqSd;
            }

            set
            {
                this.cqSd = value;
            }
        }
    }
}
