namespace Dalsario.Infrastructure.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.Reporting.WinForms;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Controls one analysis of an experiment; each plug-in brings its own.
    /// </summary>
    public interface IAnalysisController
    {
        /// <summary>
        /// Gets the unique id of this controller, which the analysis events carry.
        /// </summary>
        int UniqueId { get; }

        /// <summary>
        /// Gets or sets the unique id of the experiment controller this analysis belongs to.
        /// </summary>
        int ExperimentControllerId { get; set; }

        /// <summary>
        /// Gets or sets the experiment that is analysed.
        /// </summary>
        Experiment Experiment { get; set; }

        /// <summary>
        /// Gets the analysis.
        /// </summary>
        Analysis Analysis { get; }

        /// <summary>
        /// Gets a value indicating whether results of the analysis are available.
        /// </summary>
        bool IsAnalysisResultsAvailable { get; }

        /// <summary>
        /// Gets a value indicating whether the run finished with enough fluorescence to analyse.
        /// </summary>
        bool RunFinishedAndEnoughFluorescence { get; }

        /// <summary>
        /// Gets the data sources of the report of the analysis, by name.
        /// </summary>
        Dictionary<string, ReportDataSource> ReportDataPayload { get; }

        /// <summary>
        /// Creates a new, empty analysis in this controller.
        /// </summary>
        void CreateEmptyAnalysisInController();

        /// <summary>
        /// Assigns an existing analysis to this controller.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <returns><c>true</c> if this controller can handle the analysis.</returns>
        bool TryAssignAnalysisToController(Analysis analysis);

        /// <summary>
        /// Performs the analysis.
        /// </summary>
        /// <returns>The task of the analysis.</returns>
        Task PerformAnalysisAsync();

        /// <summary>
        /// Gets the report of the analysis.
        /// </summary>
        /// <param name="reportType">The kind of report.</param>
        /// <returns>The name and the definition of the report.</returns>
        Tuple<string, string> GetReport(ReportType reportType);
    }
}
