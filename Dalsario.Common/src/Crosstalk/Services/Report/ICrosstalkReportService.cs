/*
 * Declares a contract that adds report data for a crosstalk analysis into a dictionary of
 * ReportDataSource entries, keyed by string, that the caller supplies.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Dalsario.Common.Crosstalk.ObjectModel;

namespace Dalsario.Common.Crosstalk.Services.Report {
	public interface ICrosstalkReportService {
		void AddReportDataPayload(Dictionary<string, ReportDataSource> dataSources, ICrosstalkAnalysis crosstalkAnalysis);
	}
}
