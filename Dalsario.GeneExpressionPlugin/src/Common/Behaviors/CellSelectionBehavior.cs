/*
 * Selects an Xceed grid cell when it is right-clicked, so that a context menu acts on that cell.
 * The behavior attaches to an element inside a DataCell. Once the element has loaded, it hooks the
 * enclosing cell's right-button preview event, and it unhooks that event on detach.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.GeneExpressionPlugin.Common.Extensions;
using Xceed.Wpf.DataGrid;

namespace Dalsario.GeneExpressionPlugin.Common.Behaviors
{
    /// <summary>
    /// Behavior for selecting a cell after right clicking it, so that the right click context menu is applicable
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("Behavior: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jane Doe", ApprovedOn = "2016-02-10")]
    public class CellSelectionBehavior : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            // No cell lookup happens at attach time; the cell handler is hooked from Loaded. If no
            // DataCell encloses the element, nothing is hooked.
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var cell = AssociatedObject.GetParentOfType<DataCell>();
            if (cell != null)
            {
                cell.PreviewMouseRightButtonDown += CellOnPreviewMouseRightButtonDown;
            }
        }

        protected override void OnDetaching()
        {
            // The cell is looked up again because no reference to it is kept between attach and
            // detach.
            var cell = AssociatedObject.GetParentOfType<DataCell>();
            if (cell != null)
            {
                cell.PreviewMouseRightButtonDown -= CellOnPreviewMouseRightButtonDown;
            }

            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
            base.OnDetaching();
        }

        private void CellOnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            var cell = sender as DataCell;
            if (cell == null)
            {
                return;
            }

            // A cell that is already selected leaves the current selection as it is, so
            // right-clicking inside a multi-cell selection keeps that selection.
            if (!cell.IsSelected)
            {
                // Otherwise the selection is replaced by a single-cell range, built from the row's
                // index in the grid and the column index, and the cell takes focus.
                var grid = cell.GetParentOfType<DataGridControl>();
                grid.SelectedCellRanges.Clear();
                grid.SelectedCellRanges.Add(new SelectionCellRange(grid.GetIndexFromContainer(cell.ParentRow), cell.ParentColumn.Index));
                cell.Focus();
            }
        }
    }
}
