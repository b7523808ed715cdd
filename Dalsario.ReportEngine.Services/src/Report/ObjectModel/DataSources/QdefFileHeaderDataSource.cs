namespace Dalsario.Report.ObjectModel.DataSources
{
    /// <summary>
    /// The row of the report's header of the imported .qdef file (data set QdefFileHeader).
    /// </summary>
    public class QdefFileHeaderDataSource
    {
        /// <summary>
        /// Gets or sets the system that wrote the file.
        /// </summary>
        public string System { get; set; }

        /// <summary>
        /// Gets or sets the software that wrote the file.
        /// </summary>
        public string Software { get; set; }

        /// <summary>
        /// Gets or sets the version of that software.
        /// </summary>
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the serial number of the system.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the operator who wrote the file.
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// Gets or sets the time the file was written.
        /// </summary>
        public string Timestamp { get; set; }
    }
}
