using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Ralsatra.Theme.Bindings;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.Enumerations;
using Dalsario.GeneExpressionPlugin.Common.Converters;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.GeneExpressionPlugin.Resources;
using System;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.DataGrid;
using Dalsario.AnalysisLibrary.DataTypes;
using System.Windows.Documents;
using Xceed.Wpf.DataGrid.Views;
using System.Windows.Data;
using Dalsario.AnalysisLibrary.Interfaces;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
	/// <summary>
	/// Supplies the Cq mean and standard-deviation columns for the tubes grid. These columns read
	/// from the sample result at a given index in AssociatedSamplesResults.
	/// </summary>
	public partial class TubesDynamicColumnsBuilder : IGeneExpressionTubesDynamicColumnsBuilder
	{
		#region Consts

		/// <summary>
		/// The {0} placeholder is the itemIndex. For example, index 2 gives
		/// "AssociatedSamplesResults[2].CqMeanDisplay".
		/// </summary>
		private const string CqMeanDisplayFieldFormat = "AssociatedSamplesResults[{0}].CqMeanDisplay";

		private const string CqStandardDeviationDisplayFieldFormat = "AssociatedSamplesResults[{0}].CqStandardDeviationDisplay";

		#endregion
		readonly IConstantsService _constants;
		private readonly Dictionary<string, string> _fieldNamesToTooltips;
		private IResultsTablesTubesViewModel _resultsTableTubeViewModelBase;

		/// <summary>
		/// Gets the text block factory.
		/// </summary>
		/// <returns></returns>
		private FrameworkElementFactory GetTextBlockFactory()
		{
			MultiBinding multiBinding;

			FrameworkElementFactory factory;

			// The converter gets the empty symbol as its parameter. It combines the cell's
			// selection state, the value and the sample name to decide the text that is shown.
			multiBinding = new MultiBinding
			{
				Converter = new EmptySignBySelectionConverter(),
				ConverterParameter = _constants.EmptySymbol
			};

			// Binds to the enclosing DataGridCell rather than to the data item. Without a
			// DataGridCell ancestor, this binding has no source.
			multiBinding.Bindings.Add(
				new BindingRO
				{
					RelativeSource = new RelativeSource
					{
						AncestorType = typeof(DataGridCell),
						Mode = RelativeSourceMode.FindAncestor
					},
					Path = new PropertyPath("SelectedState")
				});

			// A binding with no path passes the cell's own content value to the converter.
			multiBinding.Bindings.Add(new BindingRO());

			// The binding order must match the order of values the converter reads: selection
			// state, then value, then sample name.
			multiBinding.Bindings.Add(
				new BindingRO
				{
					RelativeSource = new RelativeSource
					{
						AncestorType = typeof(DataGridCell),
						Mode = RelativeSourceMode.FindAncestor
					},
					Path = new PropertyPath("Sample.Name")
				});

			//create a TextBlock and set the binding that we created to its Text property
			factory = new FrameworkElementFactory(typeof(TextBlock));

			factory.SetBinding(TextBlock.TextProperty, multiBinding);

			return factory;
		}

		/// <summary>
		/// Gets the dynamic columns.
		/// </summary>
		/// <param name="table">The table.</param>
		/// <param name="itemIndex">Index of the item.</param>
		/// <returns></returns>
		public IList<Column> GetDynamicColumns(FrameworkElement table, int itemIndex)
		{
			List<Column> dynamicColumns = new List<Column>();

			Column column;

			DataTemplate titleTemplate = table.FindResource(AnalysisLibraryStyleKeys.ColumnTitleTemplate) as DataTemplate;

			//now create a Template that we'll plug into the DataCell.CellContentTemplate property. 
			//The template contains a TextBlock that is bound to the appropriate array index.

			DataTemplate cellContentTemplate = new DataTemplate
			{
				DataType = typeof(uint),
				VisualTree = GetTextBlockFactory()
			};

			column = new Column
			{
				Title = Labels.GeneExpressionSamplesTable_CqMean_ColHeader,
				FieldName = StringFormatter.Format(CultureInfo.InvariantCulture, CqMeanDisplayFieldFormat, itemIndex),
				Width = 60,
				MinWidth = 70,
				CellHorizontalContentAlignment = HorizontalAlignment.Right,
				TitleTemplate = titleTemplate,
				CellContentTemplate = cellContentTemplate,
				AllowSort = true,
				ReadOnly = true
			};

			dynamicColumns.Add(column);

			column = new Column
			{
				Title = Labels.ResultsTables_CqSd_ColHeader,
				FieldName = StringFormatter.Format(CultureInfo.InvariantCulture, CqStandardDeviationDisplayFieldFormat, itemIndex),
				Width = 60,
				CellHorizontalContentAlignment = HorizontalAlignment.Right,
				CellContentTemplate = cellContentTemplate,
				TitleTemplate = titleTemplate,
				AllowSort = true,
				ReadOnly = true
			};

			dynamicColumns.Add(column);

			return dynamicColumns;
		}

		#region Properties

		/// <summary>
		/// Gets or sets the reference to the view model that owns this factory.
		/// </summary>
		/// <value>The reference to the view model.</value>
		public IResultsTablesTubesViewModel ResultsTableTubeViewModelBase
		{
			get { return _resultsTableTubeViewModelBase; }
			set { _resultsTableTubeViewModelBase = value; }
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
