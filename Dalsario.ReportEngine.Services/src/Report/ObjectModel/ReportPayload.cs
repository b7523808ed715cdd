namespace Dalsario.Report.ObjectModel
{
    using System.Collections.Generic;
    using Dalsario.Report.ObjectModel.DataSources;

    /// <summary>
    /// All data of the report of an experiment: the rows of the main report's data sets and the
    /// definitions of the analyses' sub-reports.
    /// </summary>
    public class ReportPayload
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportPayload"/> class with empty lists.
        /// </summary>
        public ReportPayload()
        {
            this.QpcrProtocol = new List<QpcrProtocol>();
            this.QpcrReagentInformation = new List<QpcrReagentInformation>();
            this.DetailedGainInformation = new List<GainInformation>();
            this.ExperimentAuditTrail = new List<ExperimentAuditTrail>();
            this.MajorErrors = new List<MajorErrors>();
            this.RalsatraWorkflows = new List<RalsatraWorkflowDataSource>();
            this.SubReports = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets or sets the header and footer images.
        /// </summary>
        public HeaderFooterImages HeaderFooterImages { get; set; }

        /// <summary>
        /// Gets or sets the basic settings of the run profile.
        /// </summary>
        public RunProfileSettingsDataSource RunProfileSettings { get; set; }

        /// <summary>
        /// Gets or sets the experiment summary.
        /// </summary>
        public ExperimentSummary ExperimentSummary { get; set; }

        /// <summary>
        /// Gets or sets the qPCR protocol: one row per run phase.
        /// </summary>
        public List<QpcrProtocol> QpcrProtocol { get; set; }

        /// <summary>
        /// Gets or sets the reagent information: one row per kit.
        /// </summary>
        public List<QpcrReagentInformation> QpcrReagentInformation { get; set; }

        /// <summary>
        /// Gets or sets the gain information: one row per applied gain.
        /// </summary>
        public List<GainInformation> DetailedGainInformation { get; set; }

        /// <summary>
        /// Gets or sets the report metadata.
        /// </summary>
        public ReportMetadata ReportMetadata { get; set; }

        /// <summary>
        /// Gets the experiment audit trail entries shown in the report.
        /// </summary>
        public List<ExperimentAuditTrail> ExperimentAuditTrail { get; private set; }

        /// <summary>
        /// Gets the major errors (the error entries of the audit trail).
        /// </summary>
        public List<MajorErrors> MajorErrors { get; private set; }

        /// <summary>
        /// Gets or sets the header of the imported .qdef file.
        /// </summary>
        public QdefFileHeaderDataSource QdefFileHeader { get; set; }

        /// <summary>
        /// Gets or sets the workflow rows of the imported .qdef file.
        /// </summary>
        public List<RalsatraWorkflowDataSource> RalsatraWorkflows { get; set; }

        /// <summary>
        /// Gets the sub-reports of the selected analyses: the analysis name and the sub-report
        /// definition, in the order of the analyses.
        /// </summary>
        public Dictionary<string, string> SubReports { get; private set; }
    }
}
