using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Reporting.WinForms;
using Dalsario.Common.DataTypes;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
    /// <summary>
    /// Interface for report service.
    /// </summary>
    public interface IReportService
    {
        /// <summary>
        /// Gets the report data source.
        /// </summary>
        /// <param name="hrmPluginAnalysis">The hrm plugin analysis.</param>
        /// <param name="experiment">The experiment.</param>
        /// <param name="normalizedTargetTubes">The normalized target tubes.</param>
        /// <param name="differenceTargetTubes">The difference target tubes.</param>
        /// <returns>
        /// Dictionary of data sources.
        /// </returns>
        Dictionary<string, ReportDataSource> GetReportDataSource(HRMPluginAnalysis hrmPluginAnalysis, Experiment experiment, ObservableCollection<TargetTubesFluorescence> normalizedTargetTubes, ObservableCollection<TargetTubesFluorescenceGenotype> differenceTargetTubes);
    }
}
