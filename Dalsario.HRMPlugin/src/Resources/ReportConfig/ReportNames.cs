namespace Dalsario.HRMPlugin.Resources.ReportConfig
{
    /// <summary>
    /// The names under which the HRM analysis hands its report definitions to the report, one per kind of report.
    /// </summary>
    public static class ReportNames
    {
        /// <summary>
        /// The HRM section of the detailed report.
        /// </summary>
        public const string HrmDetailedReportId = "HrmDetailedReport";

        /// <summary>
        /// The HRM section of the standard report.
        /// </summary>
        public const string HrmQuantityReportId = "HrmQuantityReport";

        /// <summary>
        /// The HRM section of the short report.
        /// </summary>
        public const string HrmQualityReportId = "HrmQualityReport";
    }
}
