using Microsoft.Reporting.WinForms;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using System.Collections.Generic;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Services.Report
{
    /// <summary>
    /// Service for adding reports to the result report page
    /// </summary>
    public interface ITargetDetectionAnalysisReportService
    {
        /// <summary>
        /// Adds the analysis payload to the data sources
        /// </summary>
        /// <param name="dataSourceNamePrefix">The name space of the data source in the .rdlc</param>
        /// <param name="dataSources">The holder of the data sources for the report</param>
        /// <param name="targetDetectionAnalysis">The used analysis</param>
        void AddReportDataPayload(string dataSourceNamePrefix,
            Dictionary<string, ReportDataSource> dataSources, TargetDetectionAnalysis targetDetectionAnalysis);

        /// <summary>
        /// Adds the used templates payload to the data sources
        /// </summary>
        /// <param name="dataSourceNamePrefix">The name space of the data source in the .rdlc</param>
        /// <param name="dataSources">The holder of the data sources for the report</param>
        /// <param name="csvTemplateFileNames">List form CSV path with used templates</param>
        void AddUsedTemplatesReportDataPayload(string dataSourceNamePrefix, Dictionary<string, ReportDataSource> dataSources, string csvTemplateFileNames);

        /// <summary>
        /// Adds the result payload to the data sources
        /// </summary>
        ///  <param name="dataSourceNamePrefix">The name space of the data source in the .rdlc</param>
        /// <param name="dataSources">The holder of the data sources for the report</param>
        /// <param name="targetDetectionSettings">Al settings using for the analysis calculation</param>
        /// <param name="tubes">All tubes of the experiment</param>
        void AddReportDataPayload(string dataSourceNamePrefix, Dictionary<string, ReportDataSource> dataSources, TargetDetectionSettings targetDetectionSettings, System.Collections.Generic.IList<Tube> tubes);
    }
}
