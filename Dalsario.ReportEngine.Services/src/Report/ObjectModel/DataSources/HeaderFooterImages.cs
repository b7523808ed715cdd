namespace Dalsario.Report.ObjectModel.DataSources
{
    /// <summary>
    /// The row of the report's header and footer images (data set ReportHeaderFooter).
    /// </summary>
    public class HeaderFooterImages
    {
        /// <summary>
        /// Gets or sets the image at the head of each page.
        /// </summary>
        public byte[] Header { get; set; }

        /// <summary>
        /// Gets or sets the image at the end of the report.
        /// </summary>
        public byte[] Footer { get; set; }
    }
}
