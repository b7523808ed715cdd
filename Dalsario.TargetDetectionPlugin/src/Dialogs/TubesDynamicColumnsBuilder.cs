/*
 * Builds the extra grid columns for a tubes results table, one set per acquisition.
 * GetDynamicColumns looks up a title template and a content template in the given table's
 * resources. It returns a new list holding a single flag column that is read-only and cannot be
 * sorted, with its field name formatted from the acquisition point ID. The class also exposes a
 * settable tube view-model reference and a read-only accessor for a tooltip dictionary.
 */
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;
using System.Windows;
using Xceed.Wpf.DataGrid;
using Dalsario.TargetDetectionPlugin.Resources;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    public class TubesDynamicColumnsBuilder : ITubesDynamicColumnsBuilder
    {
        #region Fields

        private const string IsSelected_All_BindingPath = "Tube.IsSelected.All";
		private const string IsSelected_None_BindingPath = "Tube.IsSelected.None";
		private const string IsSelected_Else_BindingPath = "Tube.IsSelected.Else";

        private const string SampleType_BindingPath = "Tube.Sample.SampleType";
		private const string MeltPeaks_BindingPath = "MeltPeaksDisplay";
		private const string BiologicalGroup_BindingPath = "Tube.Sample.BiologicalGroups";

		private const string IsResultValid_BindingPath = "AssayRuleResult.TargetResultsDictionary.IsResultValid";
		private const string AssayRuleResult_BindingPath = "AssayRuleResult.TargetResultsDictionary.Flag";

		private readonly Dictionary<string, string> fieldNamesToTooltips;
		private IResultsTableTubeViewModelBase resultsTableTubeViewModelBase;

		#endregion Fields

		#region Properties

		public IResultsTableTubeViewModelBase ResultsTableTubeViewModelBase
		{
			get { return resultsTableTubeViewModelBase; }
			set { resultsTableTubeViewModelBase = value; }
		}

		/// <summary>
		/// Returns the stored dictionary instance itself, so a caller that adds or removes entries
		/// changes this builder's own map.
		/// </summary>
		public Dictionary<string, string> FieldNamesToTooltips
		{
			get { return fieldNamesToTooltips; }
		}

        #endregion Properties

        #region Methods

        public IList<Xceed.Wpf.DataGrid.Column> GetDynamicColumns(FrameworkElement table,
			Acquisition acquisition)
		{
			// A fresh list is built on each call, so callers may change the returned list without
			// affecting later calls.
			List<Column> columns = new List<Column>();

			// FindResource searches the table and its ancestors and throws if the key is missing.
			// The "as" cast gives null if the resource is not a DataTemplate, and the column then
			// has no template.
			var titleTemplate = table.FindResource("FLAG_COLUMN_TITLE_TEMPLATE") as DataTemplate;
			var contentTemplate = table.FindResource("FLAG_COLUMN_CONTENT_TEMPLATE") as DataTemplate;

			// dynamic column containing assay rule (flags)
			var flagColumn = new Column
			{
				Title = Labels.ResultsTablesTubesView_TargetFlag_ColHeader,
				FieldName = StringFormatter.Format("FLAG_COLUMN_FIELD_NAME_FORMAT", acquisition.AcquisitionPointID),
				Width = 150,
				CellHorizontalContentAlignment = HorizontalAlignment.Left,
				TitleTemplate = titleTemplate,
				CellContentTemplate = contentTemplate,
				AllowSort = false,
				ReadOnly = true
			};

			columns.Add(flagColumn);

            // The returned list always holds exactly one column, whatever the acquisition.
            return columns;
        }

        #endregion Methods
    }
}
