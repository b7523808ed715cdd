namespace Dalsario.Process.Services
{
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Xceed.Wpf.DataGrid;
    using Xceed.Wpf.DataGrid.Export;

    /// <summary>
    /// Sets up the copying of the experiment's tables to the clipboard: every format is copied
    /// with the column headers, and the Unicode text without quotes around the values, so that
    /// the copy pastes into other programs as plain columns.
    /// </summary>
    public class UpdateExporterService : ServiceBase, IUpdateExporterService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateExporterService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public UpdateExporterService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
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
