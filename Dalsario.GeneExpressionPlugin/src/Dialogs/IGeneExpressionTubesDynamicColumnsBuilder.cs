/*
 * Declares a builder that produces grid columns for a table element and an item index, using a
 * settable tubes table view model and a map from field names to tooltips.
 */
using System.Collections.Generic;
using System.Windows;
using Xceed.Wpf.DataGrid;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
	public interface IGeneExpressionTubesDynamicColumnsBuilder
	{
		IList<Column> GetDynamicColumns(FrameworkElement table, int itemIndex);
		IResultsTablesTubesViewModel ResultsTableTubeViewModelBase { get; set; }
		Dictionary<string, string> FieldNamesToTooltips { get; }
	}
}
