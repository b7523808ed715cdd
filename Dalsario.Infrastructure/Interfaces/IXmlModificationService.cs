namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.Generic;
    using System.IO;
    using System.Resources;
    using System.Xml.Linq;

    /// <summary>
    /// Modifies the XML of report definitions: translates them, removes unused sub-reports and
    /// splits out the sub-reports.
    /// </summary>
    public interface IXmlModificationService
    {
        /// <summary>
        /// Translates the texts of a report definition.
        /// </summary>
        /// <param name="report">The report definition.</param>
        /// <param name="resourceManager">The resources holding the translations.</param>
        /// <returns>The translated definition.</returns>
        XDocument TranslateReport(string report, ResourceManager resourceManager);

        /// <summary>
        /// Translates the texts of a report definition.
        /// </summary>
        /// <param name="report">The report definition.</param>
        /// <param name="resourceManager">The resources holding the translations.</param>
        /// <returns>The translated definition.</returns>
        XDocument TranslateReport(XDocument report, ResourceManager resourceManager);

        /// <summary>
        /// Removes the sub-reports a report definition holds beyond a number.
        /// </summary>
        /// <param name="report">The report definition.</param>
        /// <param name="numberOfSubReports">The number of sub-reports to keep.</param>
        /// <returns>The changed definition.</returns>
        XDocument RemoveRedundantSubReports(string report, int numberOfSubReports);

        /// <summary>
        /// Sets the height of the body of a report definition.
        /// </summary>
        /// <param name="report">The report definition.</param>
        /// <param name="size">The height.</param>
        /// <returns>The changed definition.</returns>
        XDocument ResetBodySize(XDocument report, string size);

        /// <summary>
        /// Gets the names and definitions of the sub-reports of a report definition.
        /// </summary>
        /// <param name="report">The report definition.</param>
        /// <returns>The name and definition of each sub-report.</returns>
        KeyValuePair<string, string>[] GetSubReports(string report);

        /// <summary>
        /// Configures a sub-report for a kind of report.
        /// </summary>
        /// <param name="subReport">The name and definition of the sub-report.</param>
        /// <param name="reportType">The name of the kind of report.</param>
        /// <returns>The configured definition.</returns>
        XDocument ConfigureSubReportType(KeyValuePair<string, string> subReport, string reportType);

        /// <summary>
        /// Writes a report definition to a stream.
        /// </summary>
        /// <param name="report">The report definition.</param>
        /// <returns>The stream, positioned at its start.</returns>
        Stream SaveReportToStream(XDocument report);
    }
}
