using System.Collections.Generic;
using System.Windows;
using Dalsario.ObjectModel.Experiment;
using Xceed.Wpf.DataGrid;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the samples dynamic columns builder.
    /// </summary>
    public interface ISamplesDynamicColumnsBuilder
    {
        /// <summary>
        /// Instance of the view model.
        /// </summary>
        IResultsTablesSamplesViewModelBase ResultsTablesSamplesViewModelBase { get; set; }

        /// <summary>
        /// Get columns per acquisition.
        /// </summary>
        /// <param name="table">TableView in the associated view.</param>
        /// <param name="acquisition">acquisition.</param>
        /// <returns>collection of columns</returns>
        IList<Column> GetDynamicColumns(FrameworkElement table, Acquisition acquisition);

        /// <summary>
        /// Dictionary containing the field names would be converted to tooltips.
        /// </summary>
        Dictionary<string, string> FieldNamesToTooltips { get; }
    }
}
