namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using Xceed.Wpf.DataGrid;

	/// <summary>
	/// Utility methods to ease the use of copy functions on wpf data grids.
	/// </summary>
	public static class DataGridCopyUtility
	{
		/// <summary>
		/// Character that identifies tab
		/// </summary>
		private const char tab = '\t';

		/// <summary>
		/// Utility methods to copy the selected row.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="columnIndex">Index of the column.</param>
		/// <returns>Text that will be copied.</returns>
		public static string CopySingleSelectedRow(DataGridControl control, List<int> columnIndex)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Uses the row for CurrentItem, not the selection; GetContainerFromItem returns null
			// when that row has no realized container, and the cast gives null if the container is
			// not a DataRow. Cells follow the grid's cell order, not the order of columnIndex.
			DataRow row = control.GetContainerFromItem(control.CurrentItem) as DataRow;
			if (row == null)
			{
				return stringBuilder.ToString();
			}

			foreach (Cell cell in row.Cells.Where(c => columnIndex.Contains(c.ParentColumn.Index)))
			{
				if (cell.HasContent)
				{
					string text = cell.Content.ToString();
					// Every value, including the last, is followed by a tab, so two copied cells
					// "a" and "b" give "a\tb\t"; cells without content are skipped entirely,
					// leaving no empty field.
					stringBuilder.Append(text.Trim() + tab);
				}
			}

			return stringBuilder.ToString();
		}
	}
}
