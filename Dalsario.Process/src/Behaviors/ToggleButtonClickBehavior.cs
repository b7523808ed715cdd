/*
 * Makes a click on a toggle button inside an unselected grid cell select that cell instead of
 * toggling it. Once loaded it searches the element's descendants for a ToggleButton and hooks its
 * preview left-button release. On release it walks up to the DataCell, and if the cell is not
 * selected it replaces the grid selection with that one cell, focuses it and swallows the click.
 * Detaching removes both subscriptions.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interactivity;
using Dalsario.Infrastructure;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.Infrastructure.Extensions;
using Xceed.Wpf.DataGrid;

namespace Dalsario.Process.Behaviors
{
    [RalsatraExcludeFromCodeCoverage("Behavior: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Miller", ApprovedOn = "2016-02-10")]
    public class ToggleButtonClickBehavior : Behavior<FrameworkElement>
    {
        ///<summary> Use AssociatedObjectOnLoaded because while OnAttached , DataCell is not available. </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Unlike the other behaviors, this one searches downward for the button; the cell is
            // found from the button at click time.
            ToggleButton toggleButton = AssociatedObject.GetChildOfType<ToggleButton>();
            if (toggleButton != null)
            {
                toggleButton.PreviewMouseLeftButtonUp += ToggleButtonOnPreviewMouseLeftButtonUp;
            }
        }

        /// <summary>
        /// The preview release runs before the button's own release handling, which is what lets
        /// the handled flag prevent the toggle.
        /// </summary>
        private void ToggleButtonOnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            ToggleButton toggleButton = sender as ToggleButton;
            if (toggleButton != null)
            {
                DataCell dataCell = toggleButton.GetParentOfType<DataCell>();
                if (dataCell != null)
                {
                    // A click on an already selected cell passes through untouched and toggles
                    // normally.
                    if (!dataCell.IsSelected)
                    {
                        DataGridControl dataGridControl = dataCell.GetParentOfType<DataGridControl>();
                        dataGridControl.SelectedCellRanges.Clear();
                        // Row index from the grid and column index give a range holding only the
                        // clicked cell.
                        var range = new SelectionCellRange(dataGridControl.GetIndexFromContainer(dataCell.ParentRow), dataCell.ParentColumn.Index);
                        dataGridControl.SelectedCellRanges.Add(range);
                        dataCell.Focus();
                        // Capture is released and the event marked handled, so the click that
                        // selects the cell does not toggle; a click on a selected cell toggles.
                        toggleButton.ReleaseMouseCapture();
                        mouseButtonEventArgs.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// The button is looked up again here, so the handler is removed from whichever
        /// ToggleButton is found now.
        /// </summary>
        protected override void OnDetaching()
        {
            ToggleButton toggleButton = AssociatedObject.GetChildOfType<ToggleButton>();
            if (toggleButton != null)
            {
                toggleButton.PreviewMouseLeftButtonUp -= ToggleButtonOnPreviewMouseLeftButtonUp;
            }
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
            base.OnDetaching();
        }
    }
}
