namespace Dalsario.Infrastructure.Interfaces
{
    using Xceed.Wpf.DataGrid;

    /// <summary>
    /// Sets up the export of a results table to the clipboard.
    /// </summary>
    public interface IUpdateExporterService
    {
        /// <summary>
        /// Sets up the clipboard exporter of a grid.
        /// </summary>
        /// <param name="dataGridControl">The grid.</param>
        void UpdateClipboardExporter(DataGridControl dataGridControl);
    }
}
