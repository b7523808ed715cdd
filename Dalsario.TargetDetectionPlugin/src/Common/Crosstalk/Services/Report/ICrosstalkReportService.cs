/*
 * Declares a void step that adds crosstalk analysis data to a dictionary of named report data
 * sources supplied by the caller.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Report
{
    public interface ICrosstalkReportService
    {
        void AddReportDataPayload(Dictionary<string, ReportDataSource> dataSources, ICrosstalkAnalysis crosstalkAnalysis);
    }

}
