/*
 * Builds the two extra result columns that a samples grid shows for one acquisition: the Cq mean
 * and the Cq standard deviation. GetDynamicColumns looks up a title template on the given table
 * and creates two read-only, sortable, right-aligned Xceed columns. Their field names are
 * formatted with the acquisition's AcquisitionPointID, and the method returns the columns in a new
 * list. The class also exposes a view-model reference and a tooltip map for callers to set or
 * read, but building the columns uses neither.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.DataGrid;
using Ralsatra.Theme.Bindings;
using Microsoft.Practices.Unity;
using Dalsario.AnalysisLibrary.Enumerations;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.PluginInterface;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Xceed.Wpf.DataGrid.Views;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.ObjectModel.Experiment;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// The builder keeps no state between calls to GetDynamicColumns, so each call yields new
    /// Column objects that a single grid can own.
    /// </summary>
    public class SamplesDynamicColumnsBuilder : ISamplesDynamicColumnsBuilder
    {
        #region Consts

        // The IDs of the fields we want tooltips for
        private readonly Dictionary<string, string> _fieldNamesToTooltips;

        private const string SelectedStateAll = "SelectedState.All";
        private const string SelectedStateNone = "SelectedState.None";
        private const string SelectedStateElse = "SelectedState.Else";
        private const string TargetNameSuffix = ".Target.Name";
        private const string CqStandardDeviationDisplaySuffix = ".CqStandardDeviationDisplay";
        private const string CqMeanDisplaySuffix = ".CqMeanDisplay";

        /// <summary>
        /// These are property paths relative to a row item; only CqMeanDisplayPath and
        /// CqStandardDeviationDisplayPath feed the field names built below.
        /// </summary>
        private const string SelectedStatePath = "SelectedState";
        private const string SampleNamePath = "Sample.Name";
        private const string SampleBiologicalGroupsPath = "Sample.BiologicalGroups";
        private const string TargetNamePath = "Target.Name";
        private const string CqMeanDisplayPath = "CqMeanDisplay";
        private const string CqStandardDeviationDisplayPath = "CqStandardDeviationDisplay";

        #endregion

        /// <summary>
        /// Gets the dynamic columns.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="acquisition">The acquisition.</param>
        /// <returns></returns>
        public IList<Column> GetDynamicColumns(FrameworkElement table, Acquisition acquisition)
        {
            List<Column> dynamicColumns = new List<Column>();
            Column column;
            DataTemplate titleTemplate=null;

            // FindResource searches the table, then its ancestors, then application resources, and
            // throws if the key is absent. The as-cast gives null when the resource is not a
            // DataTemplate, which leaves both columns with the default title look.
            titleTemplate = table.FindResource(AnalysisLibraryStyleKeys.ColumnTitleTemplate) as DataTemplate;

            // The field name reads acquisition.AcquisitionPointID, so a null acquisition throws
            // here before any column is built. Width is in device-independent pixels.
            column = new Xceed.Wpf.DataGrid.Column
            {
                Title = Labels.ResultsTables_CqMean_ColHeader,
                FieldName = StringFormatter.Format(CqMeanDisplayPath, acquisition.AcquisitionPointID),
                Width = 60,
                CellHorizontalContentAlignment = HorizontalAlignment.Right,
                TitleTemplate = titleTemplate,
                AllowSort = true,
                ReadOnly = true
            };

            dynamicColumns.Add(column);

            // These are the same settings as the mean column, and the two columns share one title
            // template instance, which works because a DataTemplate can be applied to many
            // elements.
            column = new Xceed.Wpf.DataGrid.Column
            {
                Title = Labels.ResultsTables_CqSd_ColHeader,
                FieldName = StringFormatter.Format(CqStandardDeviationDisplayPath, acquisition.AcquisitionPointID),
                Width = 60,
                CellHorizontalContentAlignment = HorizontalAlignment.Right,
                TitleTemplate = titleTemplate,
                AllowSort = true,
                ReadOnly = true
            };

            dynamicColumns.Add(column);

            // The list holds the mean column first and the standard deviation column second, and a
            // new list is created on every call.
            return dynamicColumns;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the reference to the view model that owns this factory.
        /// </summary>
        /// <value>The reference to the view model.</value>
        public IResultsTablesSamplesViewModelBase ResultsTablesSamplesViewModelBase
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a collection of fields to tooltips that we need to add tooltips for.
        /// </summary>
        /// <value>The fields to tooltips.</value>
        public Dictionary<string, string> FieldNamesToTooltips
        {
            get { return _fieldNamesToTooltips; }
        }
        #endregion
    }
}
