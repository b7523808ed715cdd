namespace Dalsario.GeneExpressionPlugin.ObjectModel.DataSources
{
    using System;

    /// <summary>
    /// Object containing all results for a single bar of a gene expression 
    /// bar plot report
    /// </summary>
    [Serializable]
    public class GeneExpressionBarPlot
    {
        /// <summary>
        /// The index of the record
        /// </summary>
        private Int32 recordNumber;

        /// <summary>
        /// The grouping of this bar on the plot
        /// </summary>
        private String grouping;

        /// <summary>
        /// The target this bar represents
        /// </summary>
        private String selectedTargetName;

        /// <summary>
        /// The image of the bar plot
        /// </summary>
        private Byte[] barPlotImage;

        /// <summary>
        /// Gets or sets RecordNumber.
        /// </summary>
        public Int32 RecordNumber
        {
            // The record index is stored as given. Nothing here checks it for range or uniqueness
            // against other bars.
            get { return this.recordNumber; }
            set { this.recordNumber = value; }
        }

        /// <summary>
        /// Gets or sets Grouping.
        /// </summary>
        public String Grouping
        {
            // The grouping label of this bar is kept as free text. It may be null when no grouping
            // was assigned.
            get { return this.grouping; }
            set { this.grouping = value; }
        }

        /// <summary>
        /// Gets or sets SelectedTargetName.
        /// </summary>
        public String SelectedTargetName
        {
            get { return this.selectedTargetName; }
            set { this.selectedTargetName = value; }
        }

        /// <summary>
        /// Gets or sets BarPlotImage.
        /// </summary>
        public Byte[] BarPlotImage
        {
            // The same array reference that was assigned is returned. A caller that changes its
            // bytes also changes the bar's image.
            get { return this.barPlotImage; }
            set { this.barPlotImage = value; }
        }
    }
}
