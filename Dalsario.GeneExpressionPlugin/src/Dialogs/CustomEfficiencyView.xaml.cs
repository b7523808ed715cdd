/*
 * Drives keyboard handling for the efficiency data grid in a WPF dialog. A preview key handler
 * acts only on cells of the efficiency percentage column. Tab or Enter moves editing to the same
 * column of the next row, and other keys decide whether left and right arrows stay inside the
 * cell's text box. A preview text handler rejects typed input that contains a non-digit character.
 * MoveFocusToNextRow depends on SetNextCellFocus and, when the target row has no container,
 * scrolls the grid and tries once more.
 */
using System;
using System.Linq;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Xceed.Wpf.DataGrid;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.Infrastructure.Utility;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for CustomEfficiencyView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miller", ApprovedOn = "2016-02-10")]
    public partial class CustomEfficiencyView : ICustomEfficiencyView
    {
        public CustomEfficiencyView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When user hits TAB or ENTER in the efficiency column,
        /// we move the focus to the same column of the next row
        /// and make it ready for user input.
        /// </summary>
        private void MoveFocusToNextRow(Cell cell)
        {
            if (cell == null)
            {
                return;
            }
            // Ending the edit first lets the typed value be committed before focus leaves the row.
            if (cell.IsBeingEdited)
            {
                cell.EndEdit();
            }

            // The target is the row after the cell's own row: editing row 3 targets row 4. On the
            // last row the target index equals Items.Count, so focus stays where it is.
            var currentRowIndex = CustomEfficiencyDataGrid.GetIndexFromContainer(cell.ParentRow) + 1;
            var currentColumnIndex = cell.ParentColumn.Index;
            if (currentRowIndex >= CustomEfficiencyDataGrid.Items.Count)
            {
                return;
            }

            // SetNextCellFocus returns false when the target row has no container. The grid is
            // then scrolled down by one viewport height less 25 and laid out again before a second
            // focus attempt, and that retry does not start editing.
            if (!SetNextCellFocus(currentColumnIndex, currentRowIndex))
            {
                var scrollViewer = GetChildOfType<ScrollViewer>(CustomEfficiencyDataGrid);
                if (scrollViewer == null)
                {
                    return;
                }
                scrollViewer.ScrollToVerticalOffset(scrollViewer.ContentVerticalOffset + scrollViewer.ViewportHeight - 25);
                CustomEfficiencyDataGrid.UpdateLayout();
                SetNextCellFocus(currentColumnIndex, currentRowIndex);
            }
            else
            {
                BeginCellEdit(currentRowIndex, currentColumnIndex);
            }
        }

        /// <summary>
        /// Nothing happens when the row has no container or the cell is disabled or already in edit
        /// mode. Otherwise the cell is focused and selected before its edit begins.
        /// </summary>
        private void BeginCellEdit(int rowIndex, int colIndex)
        {
            var currentRow = CustomEfficiencyDataGrid.GetContainerFromIndex(rowIndex) as DataRow;
            if (currentRow != null)
            {
                var cellToEdit = currentRow.Cells[colIndex];
                if (cellToEdit.IsEnabled && !cellToEdit.IsBeingEdited)
                {
                    SetNextCellFocus(colIndex, rowIndex);
                    cellToEdit.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Returns false only when the row has no DataRow container. Otherwise the row is brought
        /// into view and the selection is replaced by a single-cell range, so only the target cell
        /// stays selected.
        /// </summary>
        private bool SetNextCellFocus(int currentColumnIndex, int currentRowIndex)
        {
            var currentRow = CustomEfficiencyDataGrid.GetContainerFromIndex(currentRowIndex) as DataRow;
            if (currentRow == null)
            {
                return false;
            }
            CustomEfficiencyDataGrid.BringItemIntoView(CustomEfficiencyDataGrid.Items[currentRowIndex]);
            var nextCell = currentRow.Cells[currentColumnIndex];
            nextCell.Focus();
            CustomEfficiencyDataGrid.SelectedCellRanges.Clear();
            CustomEfficiencyDataGrid.SelectedCellRanges.Add(new SelectionCellRange(currentRowIndex, currentColumnIndex));

            return true;
        }

        /// <summary>
        /// Depth-first search that checks each child before that child's subtree and returns the
        /// first match in child order. The starting object itself is never tested, and null input
        /// or no match gives null.
        /// </summary>
        private static T GetChildOfType<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj == null)
            {
                return null;
            }

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);

                var result = (child as T) ?? GetChildOfType<T>(child);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// One non-digit cancels the whole input: "5" passes but "5." is rejected, so separators
        /// and signs cannot be typed.
        /// </summary>
        private void DataCell_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var text = e.Text;
            foreach (var t in text)
            {
                if (!char.IsDigit(t))
                {
                    e.Handled = true;
                    {
                        return;
                    }
                }
            }
        }

        private void DataCell_OnPreviewKeydown(object sender, KeyEventArgs e)
        {
            var dataCell = sender as DataCell;
            if (dataCell == null)
            {
                return;
            }

            var fieldName = dataCell.FieldName;
            // Cells of any other column keep the grid's default key handling.
            var efficiencyPercentageFieldName = PropertyHelper<TargetEfficiencyContainer>.GetProperty(t => t.EfficiencyPercentage).Name;
            if (fieldName != efficiencyPercentageFieldName)
            {
                return;
            }

            switch(e.Key)
            {
                case Key.Tab:
                case Key.Enter:
                    MoveFocusToNextRow(dataCell);
                    // Marking the key handled stops the grid's own Tab and Enter navigation, even
                    // on the last row where no move happens.
                    e.Handled = true;
                    break;
                case Key.PageUp:
                case Key.PageDown:
                case Key.Up:
                case Key.Down:
                    // Vertical keys only put focus back on the cell and are left unhandled, so the
                    // grid still processes them.
                    dataCell.Focus();
                    break;
                default:
                    // Focus returns to the cell when the helper reports that an arrow would leave
                    // the text box.
                    var textBox = GetChildOfType<TextBox>(dataCell);
                    if (textBox != null && !HandleTextBoxKeydown(textBox, e))
                    {
                        dataCell.Focus();
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns false when a left or right arrow would move past an edge of the text, and true
        /// when the text box should keep the key. With text "42" and the caret at 2, Right gives
        /// false; with the caret at 1, it gives true.
        /// </summary>
        private bool HandleTextBoxKeydown(TextBox textBox, KeyEventArgs e)
        {
            var leftArrowKeyPressed = (e.Key == Key.Left);
            var rightArrowKeyPressed = (e.Key == Key.Right);
            var length = textBox.Text.Length;
            if (textBox.IsFocused && (leftArrowKeyPressed || rightArrowKeyPressed))
            {
                if ((textBox.SelectionStart > 0 && leftArrowKeyPressed) ||
                    (textBox.SelectionStart < length && rightArrowKeyPressed))
                {
                    return true;
                }
                // A focused but empty text box lets either arrow leave it.
                if (length == 0) { return false; }
            }
            if ((textBox.SelectionStart == 0 && leftArrowKeyPressed) ||
                (textBox.SelectionStart == length && rightArrowKeyPressed))
            {
                return false;
            }

            // Any other key pressed while the text box lacks focus moves focus into it with the
            // caret at the end, so typing appends.
            if (!textBox.IsFocused && e.Key != Key.Left && e.Key != Key.Right)
            {
                textBox.Focus();
                textBox.SelectionStart = length;
            }
            return true;
        }

        protected override void OnCommitPendingChanges()
        {
            base.OnCommitPendingChanges();

            // Ends an edit still open in the grid after the base commit runs, so a value being
            // typed is ended as well.
            if (CustomEfficiencyDataGrid.IsBeingEdited)
            {
                CustomEfficiencyDataGrid.EndEdit();
            }
        }

    }
}
