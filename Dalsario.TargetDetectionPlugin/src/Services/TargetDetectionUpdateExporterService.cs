/*
 * Sets up the clipboard exporters of an Xceed WPF data grid so that copied rows include column
 * headers and the Unicode text CSV exporter uses a space as its text qualifier.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.Infrastructure.Interfaces;
using System.Windows;
using Xceed.Wpf.DataGrid.Export;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public class TargetDetectionUpdateExporterService : ServiceBase, IUpdateExporterService
    {
        public TargetDetectionUpdateExporterService(IEventAggregator eventAggregator, IRalsatraLoggerFacade loggerFacade) : base(eventAggregator, loggerFacade)
        {
        }

        public void UpdateClipboardExporter(Xceed.Wpf.DataGrid.DataGridControl dataGridControl)
        {
            // Covers every exporter registered on the grid, so headers appear in each clipboard
            // format.
            foreach (ClipboardExporterBase exporter in dataGridControl.ClipboardExporters.Values)
            {
                exporter.IncludeColumnHeaders = true;
            }
            // `as` yields null when the Unicode text entry is another exporter type, and the
            // qualifier step is then skipped.
            UnicodeCsvClipboardExporter utf8exporter = dataGridControl.ClipboardExporters[DataFormats.UnicodeText] as UnicodeCsvClipboardExporter;
            if (utf8exporter != null)
            {
                utf8exporter.FormatSettings.TextQualifier = ' ';
                // Writes the same instance back under its own key.
                dataGridControl.ClipboardExporters[DataFormats.UnicodeText] = utf8exporter;
            }
        }
    }
}
