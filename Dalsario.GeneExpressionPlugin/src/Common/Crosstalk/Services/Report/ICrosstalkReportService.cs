/*
 * Declares one call that adds report data for a crosstalk analysis; it returns nothing, so its
 * output goes into the string-keyed dictionary the caller passes.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Report
{
    public interface ICrosstalkReportService
    {
        void AddReportDataPayload(Dictionary<string, ReportDataSource> dataSources, ICrosstalkAnalysis crosstalkAnalysis);
    }
}
