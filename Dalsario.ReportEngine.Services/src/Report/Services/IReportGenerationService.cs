namespace Dalsario.Report.Services
{
    using System.Threading.Tasks;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.Report.ObjectModel;

    /// <summary>
    /// Creates the report of an experiment: collects its data and writes the report as an
    /// encrypted PDF file.
    /// </summary>
    public interface IReportGenerationService
    {
        /// <summary>
        /// Collects the data of the report of an experiment and of its selected analyses.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The data of the report.</returns>
        Task<ReportPayload> GenerateReportPayloadAsync(Experiment experiment);

        /// <summary>
        /// Renders the report and saves it as an encrypted PDF file.
        /// </summary>
        /// <param name="payload">The data of the report.</param>
        /// <param name="path">The path of the file; <c>null</c> saves nothing.</param>
        /// <param name="reportType">The kind of report.</param>
        /// <param name="userInfo">The user who prints the report.</param>
        void SaveReportToFileSystem(ReportPayload payload, string path, ReportType reportType, string userInfo);
    }
}
