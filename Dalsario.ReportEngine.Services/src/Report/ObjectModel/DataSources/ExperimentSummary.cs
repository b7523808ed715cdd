namespace Dalsario.Report.ObjectModel.DataSources
{
    /// <summary>
    /// The row of the report's experiment summary (data set ExperimentSummary).
    /// </summary>
    public class ExperimentSummary
    {
        /// <summary>
        /// Gets or sets the name of the experiment file.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the start time of the run.
        /// </summary>
        public string RunStart { get; set; }

        /// <summary>
        /// Gets or sets the end time of the run.
        /// </summary>
        public string RunFinished { get; set; }

        /// <summary>
        /// Gets or sets the operator of the experiment.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Gets or sets the comment of the experiment.
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets the software version the run was made with.
        /// </summary>
        public string RunOnSoftwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the cycler the run was made on.
        /// </summary>
        public string RunOnInstrument { get; set; }

        /// <summary>
        /// Gets or sets the name of the instrument.
        /// </summary>
        public string InstrumentName { get; set; }

        /// <summary>
        /// Gets or sets the signature of the run.
        /// </summary>
        public string RunSignature { get; set; }
    }
}
