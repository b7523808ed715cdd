namespace Dalsario.GeneExpressionPlugin.ObjectModel.DataSources
{
    using System;
    
    /// <summary>
    /// Object containing all results related to a single sample which comes 
    /// from a tube imported from a .dalsario file.
    /// </summary>
    [Serializable]
    public class GeneExpressionTubeResultsData : Dalsario.AnalysisLibrary.ObjectModel.DataSources.TubeResultsData
    {
        #region PrivateProperties

        /// <summary>
        /// The image showing the tube color.
        /// </summary>
        private Byte[] tubeColorImage;

        /// <summary>
        /// The cycle where fluorescence needed to surpass the threshold in order
        /// to be considered significant.
        /// </summary>
        private String sampleCq;

        /// <summary>
        /// The standard deviation of the sample.
        /// </summary>
        private String sampleSd;

        /// <summary>
        /// The comment_fieldS
        /// </summary>
        private String comment;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets TubeColorImage.
        /// </summary>
        public Byte[] TubeColorImage
        {
            // The getter hands out the stored array without copying it. Edits to the returned
            // bytes therefore show up in this object.
            get { return this.tubeColorImage; }
            set { this.tubeColorImage = value; }
        }

        /// <summary>
        /// Gets or sets the Cq
        /// </summary>
        public String SampleCq
        {
            // Cq is held as a string rather than a number, so the report shows whatever text was
            // assigned, unparsed.
            get { return this.sampleCq; }
            set { this.sampleCq = value; }
        }

        /// <summary>
        /// Gets or sets the SampleSd
        /// </summary>
        public String SampleSd
        {
            // The standard deviation is kept as preformatted text, just like SampleCq, and is
            // never parsed here.
            get { return this.sampleSd; }
            set { this.sampleSd = value; }
        }

        /// <summary>
        /// Gets or sets the comment_fieldS
        /// </summary>
        public String Comment
        {
            get { return this.comment; }
            set { this.comment = value; }
        }

        #endregion
    }
}
