/*
 * Declares how report data sources are added to a caller's string-keyed dictionary, either from an
 * analysis and its reference gene targets or, through a variant that takes no analysis, as empty
 * sources.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Services.Report
{
    public interface IGeneExpressionReportService
    {
        void AddGeneExpressionReportDataSources(GeneExpressionAnalysis analysis, IList<Target> referenceGeneTargets, Dictionary<string, ReportDataSource> dataSources);
        void AddEmptyGeneExpressionReportDataSources(Dictionary<string, ReportDataSource> dataSources);
    }
}
