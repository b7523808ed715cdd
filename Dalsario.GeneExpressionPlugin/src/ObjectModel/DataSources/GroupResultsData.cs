namespace Dalsario.GeneExpressionPlugin.ObjectModel.DataSources
{
    using System;

    /// <summary>
    /// Object containing all results for a single group 
    /// of a gene expression report
    /// </summary>
    [Serializable]
    public class GroupResultsData
    {
        /// <summary>
        /// The index of the record
        /// </summary>
        private Int32 recordNumber;

        /// <summary>
        /// The sample group
        /// </summary>
        private String sampleGroup;

        /// <summary>
        /// The target
        /// </summary>
        private String targetName;

        /// <summary>
        /// The well position
        /// </summary>
        private String acquisitionPointId;

        /// <summary>
        /// The name of the tube
        /// </summary>
        private String acquisitionName;

        /// <summary>
        /// The cq mean
        /// </summary>
        private String cqMean;

        /// <summary>
        /// The cq standard deviation
        /// </summary>
        private String cqStandardDeviation;

        /// <summary>
        /// The relative quantity mean
        /// </summary>
        private String relativeQuantityMean;

        /// <summary>
        /// The relative quantity standard deviation
        /// </summary>
        private String relativeQuantityStandardDeviation;

        /// <summary>
        /// Gets or sets RecordNumber.
        /// </summary>
        public Int32 RecordNumber
        {
            // RecordNumber is the only numeric field in this row. Every result value below is kept
            // as display text.
            get { return this.recordNumber; }
            set { this.recordNumber = value; }
        }

        /// <summary>
        /// Gets or sets SampleGroup.
        /// </summary>
        public String SampleGroup
        {
            get { return this.sampleGroup; }
            set { this.sampleGroup = value; }
        }

        /// <summary>
        /// Gets or sets TargetName.
        /// </summary>
        public String TargetName
        {
            get { return this.targetName; }
            set { this.targetName = value; }
        }

        /// <summary>
        /// Gets or sets AcquisitionPointId.
        /// </summary>
        public String AcquisitionPointId
        {
            // The well position is text, so its format is whatever the producer of the row wrote.
            get { return this.acquisitionPointId; }
            set { this.acquisitionPointId = value; }
        }

        /// <summary>
        /// Gets or sets AcquisitionName.
        /// </summary>
        public String AcquisitionName
        {
            get { return this.acquisitionName; }
            set { this.acquisitionName = value; }
        }

        /// <summary>
        /// Gets or sets CqMean.
        /// </summary>
        public String CqMean
        {
            // Mean and standard deviation are stored as formatted strings. Sorting or comparing
            // them here compares text, not numbers: for example, "10.2" sorts before "9.8".
            get { return this.cqMean; }
            set { this.cqMean = value; }
        }

        /// <summary>
        /// Gets or sets CqStandardDeviation.
        /// </summary>
        public String CqStandardDeviation
        {
            get { return this.cqStandardDeviation; }
            set { this.cqStandardDeviation = value; }
        }

        /// <summary>
        /// Gets or sets RelativeQuantityMean.
        /// </summary>
        public String RelativeQuantityMean
        {
            // The relative quantity mean is text as well. An empty or null value passes through to
            // the report unchanged.
            get { return this.relativeQuantityMean; }
            set { this.relativeQuantityMean = value; }
        }

        /// <summary>
        /// Gets or sets RelativeQuantityStandardDeviation.
        /// </summary>
        public String RelativeQuantityStandardDeviation
        {
            // The standard deviation string is taken as assigned, with no check that it matches
            // the mean's formatting.
            get { return this.relativeQuantityStandardDeviation; }
            set { this.relativeQuantityStandardDeviation = value; }
        }
    }
}
