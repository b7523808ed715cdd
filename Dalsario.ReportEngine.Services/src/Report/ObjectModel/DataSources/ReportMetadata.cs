namespace Dalsario.Report.ObjectModel.DataSources
{
    /// <summary>
    /// The row of the report's metadata (data set ReportMetadata).
    /// </summary>
    public class ReportMetadata
    {
        /// <summary>
        /// Gets or sets the text naming the file of the report.
        /// </summary>
        public string FileName { get; set; }
    }
}
