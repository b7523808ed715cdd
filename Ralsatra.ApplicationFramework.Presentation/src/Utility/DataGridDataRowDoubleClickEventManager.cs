namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using Xceed.Wpf.DataGrid;

	/// <summary>
	/// Provides double click routed events for the datagrid
	/// </summary>
	public static class DataGridDataRowDoubleClickEventManager
	{
		/// <summary>
		/// The double click handlers registered per data grid.
		/// </summary>
		private static readonly Dictionary<DataGridControl, List<Action<DataGridControl, MouseButtonEventArgs>>> RegisteredDataGridDoubleClickHandler = new Dictionary<DataGridControl, List<Action<DataGridControl, MouseButtonEventArgs>>>();

		/// <summary>
		/// Initializes static members of the <see cref="DataGridDataRowDoubleClickEventManager"/> class.
		/// </summary>
		static DataGridDataRowDoubleClickEventManager()
		{
			// Registered once per type for all DataRow instances, so a single handler serves every
			// grid and dispatch happens by looking up the row's owning grid.
			EventManager.RegisterClassHandler(typeof(DataRow), Control.MouseDoubleClickEvent, new MouseButtonEventHandler(OnMouseDoubleClick));
		}

		/// <summary>
		/// Called when [mouse double click].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
		private static void OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			DataRow sendeRow = sender as DataRow;
			if (null != sendeRow)
			{
				DataGridControl gridControl = DataGridControl.GetDataGridContext(sendeRow).DataGridControl;
				if (RegisteredDataGridDoubleClickHandler.ContainsKey(gridControl))
				{
					// Handlers run in registration order, and a handler that throws stops the
					// remaining ones.
					RegisteredDataGridDoubleClickHandler[gridControl].ForEach(callback =>
					{
						callback.Invoke(gridControl, e);
					});
				}
			}
		}

		/// <summary>
		/// Adds the double click handler.
		/// </summary>
		/// <param name="dataGridControl">The data grid control.</param>
		/// <param name="callback">The callback.</param>
		public static void AddDoubleClickHandler(DataGridControl dataGridControl, Action<DataGridControl, MouseButtonEventArgs> callback)
		{
			if (!RegisteredDataGridDoubleClickHandler.ContainsKey(dataGridControl))
			{
				RegisteredDataGridDoubleClickHandler.Add(dataGridControl, new List<Action<DataGridControl, MouseButtonEventArgs>>());
			}

			// Adding the same callback twice registers it twice, and it then runs twice per double
			// click.
			RegisteredDataGridDoubleClickHandler[dataGridControl].Add(callback);
		}

		/// <summary>
		/// Removes the double click handler.
		/// </summary>
		/// <param name="dataGridControl">The data grid control.</param>
		/// <param name="callback">The callback.</param>
		public static void RemoveDoubleClickHandler(DataGridControl dataGridControl, Action<DataGridControl, MouseButtonEventArgs> callback)
		{
			if (RegisteredDataGridDoubleClickHandler.ContainsKey(dataGridControl))
			{
				// Removes only the first matching occurrence of the callback; an unknown grid or
				// callback is ignored.
				RegisteredDataGridDoubleClickHandler[dataGridControl].Remove(callback);
				if (RegisteredDataGridDoubleClickHandler[dataGridControl].Count == 0)
				{
					RegisteredDataGridDoubleClickHandler.Remove(dataGridControl);
				}
			}
		}
	}
}
