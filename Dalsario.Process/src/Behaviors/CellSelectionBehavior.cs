/*
 * When a DataCell is pressed with the right mouse button, the grid's selection is changed to that
 * one cell. Like the other cell behaviors, it waits for Loaded to find the enclosing DataCell and
 * then hooks the cell's preview right-button event. A cell that is already selected keeps the
 * existing selection, so a right click inside a multi-cell selection leaves it whole. Otherwise
 * the selection is cleared, replaced by a one-cell range and the cell is focused.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.Infrastructure.Extensions;
using Xceed.Wpf.DataGrid;

namespace Dalsario.Process.Behaviors
{
    [RalsatraExcludeFromCodeCoverage("Behavior: advantage of unit tests compared to efforts is too small",
        ApprovedBy = "Alex Miller", ApprovedOn = "2016-02-10")]
    public class CellSelectionBehavior : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            DataCell dataCell = AssociatedObject.GetParentOfType<DataCell>();
            if (dataCell != null)
            {
                // The tunnelling preview event runs before the cell handles the press itself.
                dataCell.PreviewMouseRightButtonDown += CellOnPreviewMouseRightButtonDown;
            }
        }

        protected override void OnDetaching()
        {
            DataCell dataCell = AssociatedObject.GetParentOfType<DataCell>();
            if (dataCell != null)
            {
                dataCell.PreviewMouseRightButtonDown -= CellOnPreviewMouseRightButtonDown;
            }
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
            base.OnDetaching();
        }

        private void CellOnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            DataCell dataCell = sender as DataCell;

            if (dataCell == null)
            {
                return;
            }

            // Only unselected cells change the selection; the event is never marked handled, so
            // the cell still processes the click.
            if (!dataCell.IsSelected)
            {
                DataGridControl dataGridControl = dataCell.GetParentOfType<DataGridControl>();
                dataGridControl.SelectedCellRanges.Clear();
                // The range takes the row's index in the grid and the column's index, so it covers
                // exactly the clicked cell.
                var range = new SelectionCellRange(dataGridControl.GetIndexFromContainer(dataCell.ParentRow), dataCell.ParentColumn.Index);
                dataGridControl.SelectedCellRanges.Add(range);
                dataCell.Focus();
            }
        }
    }
}
