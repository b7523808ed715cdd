namespace Dalsario.Report.ObjectModel.DataSources
{
    /// <summary>
    /// A row of the report's qPCR protocol: one run phase (data set QpcrProtocol).
    /// </summary>
    public class QpcrProtocol
    {
        /// <summary>
        /// Gets or sets the kind of the phase (hold, cycling with its repetitions, melt).
        /// </summary>
        public string Cycle { get; set; }

        /// <summary>
        /// Gets or sets the temperatures, times and acquisitions of the phase.
        /// </summary>
        public string CyclePoint { get; set; }
    }
}
