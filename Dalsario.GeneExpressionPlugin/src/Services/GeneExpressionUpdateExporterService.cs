using Microsoft.Practices.Composite.Events;

using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

using Dalsario.Infrastructure.Interfaces;

using System.Windows;

using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Export;

namespace Dalsario.GeneExpressionPlugin.Services
{
    /// <summary>
    /// This service is responsible for exporting Gene Expression Results and events.
    /// </summary>
    public class GeneExpressionUpdateExporterService : ServiceBase, IUpdateExporterService
    {
        /// <summary>
        /// Initializes a new instance of the GeneExpressionUpdateExporterService class
        /// </summary>
        /// <param name="eventAggregator">Event Aggregator</param>
        /// <param name="loggerFacade">Logger instance</param>
        public GeneExpressionUpdateExporterService(IEventAggregator eventAggregator, IRalsatraLoggerFacade loggerFacade)
            : base(eventAggregator, loggerFacade)
        {
        }

        /// <summary>
        /// To update Clipboard Exporter when Generate Update button is clicked 
        /// </summary>
        /// <param name="dataGridControl">XceedDataGrid Control</param>
        public void UpdateClipboardExporter(DataGridControl dataGridControl)
        {
            // Column headers are turned on for every registered clipboard format, not only Unicode
            // text.
            foreach (ClipboardExporterBase clipboardExporter in dataGridControl.ClipboardExporters.Values)
            {
                clipboardExporter.IncludeColumnHeaders = true;
            }

            // If the Unicode text exporter is not a UnicodeCsvClipboardExporter, the cast gives
            // null and its qualifier is left as it was.
            UnicodeCsvClipboardExporter Exporter = dataGridControl.ClipboardExporters[System.Windows.DataFormats.UnicodeText] as UnicodeCsvClipboardExporter;
            if (Exporter != null)
            {
                // Fields that get qualified in copied text are wrapped in a space character
                // instead of a quote mark.
                Exporter.FormatSettings.TextQualifier = ' ';
                dataGridControl.ClipboardExporters[System.Windows.DataFormats.UnicodeText] = Exporter;
            }
        }
    }
}
