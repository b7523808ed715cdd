namespace Dalsario.Report.Resources
{
    using System.Collections.Generic;

    /// <summary>
    /// The names the report engine and the report definition share (parameters, data sets,
    /// sub-report slots), the rendering settings and the fixed messages of the report engine.
    /// </summary>
    public static class ConstantValues
    {
        #region Rendering

        /// <summary>
        /// The rendering extension of the report file.
        /// </summary>
        public const string RenderReportFileExtension = "PDF";

        /// <summary>
        /// The device information of the PDF rendering: A4 pages.
        /// </summary>
        public const string RenderReportDeviceInfo =
            "<DeviceInfo><OutputFormat>PDF</OutputFormat><PageWidth>8.27in</PageWidth><PageHeight>11.69in</PageHeight>" +
            "<MarginTop>0.5in</MarginTop><MarginLeft>0.6in</MarginLeft><MarginRight>0.6in</MarginRight><MarginBottom>0.5in</MarginBottom></DeviceInfo>";

        /// <summary>
        /// The owner password of the report file: it guards the permissions of the file (printing
        /// and copying only); the file opens without a user password.
        /// </summary>
        public const string RenderReportFilePassword = "Dalsario-Report-Owner";

        #endregion

        #region Report parameters

        /// <summary>
        /// The parameter of the report title.
        /// </summary>
        public const string CaptionParameter = "Caption";

        /// <summary>
        /// The parameter of the "printed by ... on ..." line.
        /// </summary>
        public const string CreatedByOnDateTimeParameter = "CreatedByOnDateTime";

        /// <summary>
        /// The parameter of the product and version line.
        /// </summary>
        public const string ProductVersionParameter = "ProductVersion";

        /// <summary>
        /// The parameter telling whether the report holds sub-reports.
        /// </summary>
        public const string SubReportGenerated = "SubReportGenerated";

        /// <summary>
        /// The parameter hiding the section of the .qdef file header.
        /// </summary>
        public const string EmptyQdefHeaderParameter = "EmptyQdefHeader";

        /// <summary>
        /// The parameter hiding the workflow section.
        /// </summary>
        public const string RalsatraWorkflowParameter = "EmptyRalsatraWorkflow";

        /// <summary>
        /// The parameter of the carrier (rotor) of the run profile.
        /// </summary>
        public const string ChemistryParameter = "Chemistry";

        /// <summary>
        /// The parameter of the reaction volume.
        /// </summary>
        public const string ReactionVolume = "ReactionVolume";

        /// <summary>
        /// The first part of the name of a sub-report slot's parameter: "SubReport" + number + <see cref="SubReportUsed"/>.
        /// </summary>
        public const string SubReportTitle = "SubReport";

        /// <summary>
        /// The last part of the name of a sub-report slot's parameter; the parameter hides an unused slot.
        /// </summary>
        public const string SubReportUsed = "Unused";

        #endregion

        #region Data sets

        /// <summary>
        /// The data set of the experiment summary.
        /// </summary>
        public const string ExperimentSummaryReportDataSource = "ExperimentSummary";

        /// <summary>
        /// The data set of the qPCR protocol.
        /// </summary>
        public const string QpcrProtocolReportDataSource = "QpcrProtocol";

        /// <summary>
        /// The data set of the reagent information.
        /// </summary>
        public const string QpcrReagentInformationReportDataSource = "QpcrReagentInformation";

        /// <summary>
        /// The data set of the gain information.
        /// </summary>
        public const string DetailedGainInformation = "DetailedGainInformation";

        /// <summary>
        /// The data set of the header and footer images.
        /// </summary>
        public const string ReportHeaderFooterDataSource = "ReportHeaderFooter";

        /// <summary>
        /// The data set of the major errors.
        /// </summary>
        public const string MajorErrors = "MajorErrors";

        /// <summary>
        /// The data set of the experiment audit trail.
        /// </summary>
        public const string ExperimentAuditTrailReportDataSource = "ExperimentAuditTrail";

        /// <summary>
        /// The data set of the report metadata.
        /// </summary>
        public const string ReportMetadataReportDataSource = "ReportMetadata";

        /// <summary>
        /// The data set of the .qdef file header.
        /// </summary>
        public const string QdefFileHeaderReportDataSource = "QdefFileHeader";

        /// <summary>
        /// The data set of the workflows of the .qdef file.
        /// </summary>
        public const string RalsatraWorkflowReportDataSource = "RalsatraWorkflow";

        #endregion

        #region Sections of the kinds of report

        /// <summary>
        /// The sections the short report hides: all but the summary, the reagents and the results.
        /// </summary>
        public static readonly Dictionary<string, string> ShortReportParameter = new Dictionary<string, string>
        {
            { "HideReagentInformation", "False" },
            { "HideQpcrProtocol", "True" },
            { "HideGainInformation", "True" },
            { "HideMajorErrors", "True" },
            { "HideAuditTrail", "True" }
        };

        /// <summary>
        /// The sections the standard report hides: the gains and the audit trail.
        /// </summary>
        public static readonly Dictionary<string, string> StandardReportParameter = new Dictionary<string, string>
        {
            { "HideReagentInformation", "False" },
            { "HideQpcrProtocol", "False" },
            { "HideGainInformation", "True" },
            { "HideMajorErrors", "False" },
            { "HideAuditTrail", "True" }
        };

        /// <summary>
        /// The sections the detailed report hides: none.
        /// </summary>
        public static readonly Dictionary<string, string> DetailedReportParameter = new Dictionary<string, string>
        {
            { "HideReagentInformation", "False" },
            { "HideQpcrProtocol", "False" },
            { "HideGainInformation", "False" },
            { "HideMajorErrors", "False" },
            { "HideAuditTrail", "False" }
        };

        #endregion

        #region Messages

        /// <summary>
        /// The message of a report file that cannot be written because another program holds it open.
        /// </summary>
        public const string PdfAlreadyOpened = "The report file cannot be written: it is open in another program.";

        /// <summary>
        /// The message of an unknown kind of report.
        /// </summary>
        public const string SubReportTypeNotFound = "The kind of report is not known.";

        #endregion
    }
}
