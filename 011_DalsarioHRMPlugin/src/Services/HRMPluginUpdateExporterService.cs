namespace Dalsario.HRMPlugin.Services
{
    using System.Windows;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.Infrastructure.Interfaces;

    using Xceed.Wpf.DataGrid;
    using Xceed.Wpf.DataGrid.Export;

    /// <summary>
    /// Sets up the copy of the HRM results table to the clipboard: every format with the column
    /// headers, the Unicode text without quotes around the values.
    /// </summary>
    public class HRMPluginUpdateExporterService : ServiceBase, IUpdateExporterService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HRMPluginUpdateExporterService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public HRMPluginUpdateExporterService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <see cref="IUpdateExporterService"/>
        public void UpdateClipboardExporter(DataGridControl dataGridControl)
        {
            if (dataGridControl == null)
            {
                return;
            }

            foreach (ClipboardExporterBase exporter in dataGridControl.ClipboardExporters.Values)
            {
                exporter.IncludeColumnHeaders = true;
            }

            var unicodeExporter = dataGridControl.ClipboardExporters[DataFormats.UnicodeText] as UnicodeCsvClipboardExporter;
            if (unicodeExporter != null)
            {
                unicodeExporter.FormatSettings.TextQualifier = ' ';
            }
        }
    }
}
