namespace Dalsario.Report.ObjectModel.DataSources
{
    /// <summary>
    /// A row of the report's gain information: the gain applied to one acquisition of the run (data set DetailedGainInformation).
    /// </summary>
    public class GainInformation
    {
        /// <summary>
        /// Gets or sets the name of the acquisition.
        /// </summary>
        public string AcquisitionName { get; set; }

        /// <summary>
        /// Gets or sets the channel of the acquisition.
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// Gets or sets the gain applied to the acquisition.
        /// </summary>
        public string Gain { get; set; }
    }
}
