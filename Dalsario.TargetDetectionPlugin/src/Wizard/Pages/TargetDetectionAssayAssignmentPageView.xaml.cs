using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Microsoft.Practices.Composite.Events;

using Ralsatra.ApplicationFramework.Presentation.MVVM;

using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common;
using Dalsario.TargetDetectionPlugin.Common.Behaviors;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Dalsario.TargetDetectionPlugin.DataTypes;

using Xceed.Wpf.DataGrid;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    /// <summary>
    /// Interaction logic for TargetDetectionAssayAssignmentPageView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class TargetDetectionAssayAssignmentPageView : ITargetDetectionAssayAssignmentPageView
    {
        private ITargetDetectionAssayAssignmentPageViewModel model;
        private bool isCompatibleSelection;

        /// <summary>
        /// This is a set so repeated key presses register a cell only once.
        /// </summary>
        private readonly HashSet<DataCell> cellToEdit = new HashSet<DataCell>();

        public TargetDetectionAssayAssignmentPageView(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            // Each broadcast ends any in-progress edit on the SampleName cells collected in
            // cellToEdit.
            eventAggregator.GetEvent<DataGridEndEditEvent>().Subscribe(OnEndEditEvent);
        }


        private void OnEndEditEvent(System.EventArgs obj)
        {
            foreach (var dataCell in cellToEdit)
            {
                if (dataCell.IsBeingEdited)
                {
                    dataCell.EndEdit();
                }
            }
        }


        private void AssayAssignmentDataGrid_OnSelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // The flag and the model's selection are reset first, so an empty selection leaves
            // nothing selected and the sample-type menu is blocked.
            isCompatibleSelection = false;
            model.AssayAssignmentManipulationContainer.SelectedAssayAssignments.Clear();

            if (AssayAssignmentDataGrid.SelectedCellRanges.Count > 0)
            {
                // StartIndex and EndIndex are swapped when a selection is dragged leftward, so the
                // smaller one is taken. This finds the leftmost column across all ranges.
                var firstColumnIndex = AssayAssignmentDataGrid.SelectedCellRanges.Min(x => Math.Min(x.ColumnRange.StartIndex, x.ColumnRange.EndIndex));
                var rangeFromFirstColumn = AssayAssignmentDataGrid.SelectedCellRanges.Where(x => Math.Min(x.ColumnRange.StartIndex, x.ColumnRange.EndIndex) == firstColumnIndex);

                // Check that the selection does not include more than one line from the first column
                // Otherwise the whole selected collumn is getting replaced without a further check.
                isCompatibleSelection = AssayAssignmentDataGrid.SelectedCellRanges.All(x => x.ColumnRange.Length == 1 ? x.ColumnRange.StartIndex == firstColumnIndex : false);
                
                // I'd be nicer to ask the View for the selected rows of a specified collumn but DataGridCollectionView.GetSelectedRows(...) does not
                // return a valid collection. Maybe it is a bug in the Xceed DataGrid.
                var assayAssignmentsWithSelectedConc = new HashSet<AssayAssignmentContainer>();
                // Only ranges that begin in the leftmost column contribute rows, and the HashSet
                // collapses rows covered by overlapping ranges, so each container is added once.
                foreach (var range in rangeFromFirstColumn)
                {
                    // Item ranges can also run backwards. Dragging from row 5 up to row 2 gives
                    // Start 5 and End 2, which normalizes to the inclusive span 2..5.
                    int selectedValidRowsStart = Math.Min(range.ItemRange.StartIndex, range.ItemRange.EndIndex);
                    int selectedValidRowsEnd = Math.Max(range.ItemRange.StartIndex, range.ItemRange.EndIndex);

                    for (int i = selectedValidRowsStart; i <= selectedValidRowsEnd; i++)
                    {
                        var item = (AssayAssignmentContainer)AssayAssignmentDataGrid.Items.GetItemAt(i);
                        assayAssignmentsWithSelectedConc.Add(item);
                    }
                }

                foreach (var assayAssignmentContainer in assayAssignmentsWithSelectedConc)
                {
                    model.AssayAssignmentManipulationContainer.SelectedAssayAssignments.Add(assayAssignmentContainer);
                }
            }
        }


        private void SampleType_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Marking the event handled stops the context menu from opening for a multi-column or
            // non-leftmost selection.
            if (!isCompatibleSelection)
            {
                e.Handled = true;
                return;
            }

            var targetElement = sender as FrameworkElement;
            if (targetElement == null)
            {
                return;
            }

            ContextMenu contextMenu = targetElement.ContextMenu;
            if (contextMenu == null)
            {
                return;
            }

            // The menu is rebuilt on every opening so it reflects the current sample types. If the
            // style or the list is null, it stays empty.
            contextMenu.Items.Clear();

            var style = (Style)FindResource("ReplaceMenuItemStyle");
            var sampleTypes = model.SampleTypes;
            if (style != null && sampleTypes != null)
            {
                contextMenu.DataContext = sampleTypes;
                foreach (var sampleTypeViewmodel in sampleTypes)
                {
                    contextMenu.Items.Add(new MenuItem { DataContext = sampleTypeViewmodel, Style = style });
                }
            }
        }


        private void Assays_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Assay containers are refreshed before the assay menu is shown so it lists current
            // entries.
            model.AssayAssignmentManipulationContainer.UpdateAssayContainers();
        }


        private void TargetDetectionAssayAssignmentPageView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The model is assigned only here, so every handler that touches it depends on Loaded
            // having run first.
            model = (ITargetDetectionAssayAssignmentPageViewModel)ViewModel;
            AssayAssignmentDataGrid.Focus();
        }

        /// <summary>
        /// Method for move focus to next line if user clicks Enter key
        /// </summary>
        /// <param name="cell"></param>
        private void MoveFocusToNextRow(Cell cell)
        {
            if (cell == null)
            {
                return;
            }
            // The edit is committed before focus leaves, so the typed value is not lost.
            if (cell.IsBeingEdited)
            {
                cell.EndEdit();
            }

            // Fetch the index of the record
            var newRowIndex = AssayAssignmentDataGrid.GetIndexFromContainer(cell.ParentRow) + 1;
            var columnIndex = cell.ParentColumn.Index;
            // On the last row there is no next row, so focus stays where it is.
            if (newRowIndex >= AssayAssignmentDataGrid.Items.Count)
            {
                // Reach the end of the grid and not set next cell focus
                return;
            }
            // This returns false when the next row has no container, for example when it has not
            // been generated off-screen.
            if (!SetNextCellFocus(columnIndex, newRowIndex))
            {
                // For below line shifts are working from down
                var viewer = AssayAssignmentDataGrid.Template.FindName(TargetDetectionConstants.ScrollViewer, AssayAssignmentDataGrid) as ScrollViewer;
                if (viewer == null)
                {
                    return;
                }
                // This scrolls by one viewport less 25 units. For example, offset 100 with
                // viewport 400 gives 475, so the old bottom rows stay in view.
                viewer.ScrollToVerticalOffset(viewer.ContentVerticalOffset + viewer.ViewportHeight - 25.0);

                // This forces the newly scrolled rows to be generated so the retry below can find
                // a container.
                AssayAssignmentDataGrid.UpdateLayout(); // expensive but very useful if extended to show 10 rows
                SetNextCellFocus(columnIndex, newRowIndex);
            }
        }


        /// <summary>
        /// Method for set the cell focus to specified row index and column index
        /// </summary>
        /// <param name="currentColumnIndex">Column index of the grid</param>
        /// <param name="currentRowIndex">current row index of the grid</param>
        private bool SetNextCellFocus(int currentColumnIndex, int currentRowIndex)
        {
            var row = AssayAssignmentDataGrid.GetContainerFromIndex(currentRowIndex) as DataRow;
            if (row == null)
            {
                return false;
            }
            AssayAssignmentDataGrid.BringItemIntoView(AssayAssignmentDataGrid.Items[currentRowIndex]);
            var cell = row.Cells[currentColumnIndex];
            cell.Focus();

            // The selection is replaced by the single focused cell so selection follows the Enter
            // navigation.
            this.AssayAssignmentDataGrid.SelectedCellRanges.Clear();
            this.AssayAssignmentDataGrid.SelectedCellRanges.Add(new SelectionCellRange(currentRowIndex, currentColumnIndex));

            return true;
        }


        /// <summary>
        /// This is a depth-first search that returns the first descendant of type T, or null if
        /// there is none or depObj is null.
        /// </summary>
        private static T GetChildOfType<T>(DependencyObject depObj)
            where T : DependencyObject
        {
            if (depObj == null)
            {
                return null;
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                T result = child as T;
                if (result != null)
                {
                    return result;
                }
                else
                {
                    T childOfChild = GetChildOfType<T>(child);
                    if (childOfChild != null)
                    {
                        return childOfChild;
                    }
                }
            }

            return null;
        }

        private void DataCell_OnPreviewKeydown(object sender, KeyEventArgs e)
        {
            var dataCell = sender as DataCell;
            if (dataCell != null)
            {
                var fieldName = dataCell.FieldName;
                // MCS 5847 Scroll Ahead between grid in wizard page
                if (fieldName == PropertyHelper<AssayAssignmentContainer>.GetProperty(c => c.SampleName).Name)
                {
                    // Add cell into the hash list to handle End of the edit event centrally 
                    // Original written for ramping, where we haven't edit event. Requirement here is exactly opposite, where we need end edit event 
                    cellToEdit.Add(dataCell);
                    if (e.Key == Key.Return)
                    {
                        MoveFocusToNextRow(dataCell);
                        e.Handled = true;
                        return;
                    }

                    // The cell itself takes focus, leaving the text editor, and the key is not
                    // handled, so the grid still performs the vertical move.
                    if (e.Key == Key.Down || e.Key == Key.Up || e.Key == Key.PageUp || e.Key == Key.PageDown)
                    {
                        dataCell.Focus();
                        return;
                    }

                    bool isLeftKey = e.Key == Key.Left;
                    bool isRightKey = e.Key == Key.Right;

                    // Without a TextBox editor, the arrow and text handling below does not apply.
                    var editor = GetChildOfType<TextBox>(dataCell);
                    if (editor == null)
                    {
                        return;
                    }

                    var cellTextLength = editor.Text.Length;
                    if (editor.IsFocused && (isLeftKey || isRightKey))
                    {
                        // Cell is already in edit mode and the cursor is not at the beginning or end of the line
                        if ((editor.SelectionStart > 0 && isLeftKey) || (editor.SelectionStart < cellTextLength && isRightKey))
                        {
                            return;
                        }

                        // Cell is already in edit mode and the cursor is at the beginning or end of the line
                        if (cellTextLength == 0 || (editor.SelectionStart == 0 && isLeftKey) || (editor.SelectionStart == cellTextLength && isRightKey))
                        {
                            dataCell.Focus();
                            return;
                        }
                    }

                    // fist click: edit mode is activated -> enter text and keep cursor at the end of the line.
                    if (!editor.IsFocused && e.Key != Key.Left && e.Key != Key.Right)
                    {
                        // The caret moves to the end so typed text is appended to the existing
                        // name rather than replacing it.
                        editor.Focus();
                        editor.SelectionStart = cellTextLength;
                    }
                }
            }
        }

        private void TubesDataGrid_OnPropertyChanged(object sender, RoutedEventArgs e)
        {
            var sourceEventArg = e.OriginalSource as DataContextPropertyChangedSource;
            if (sourceEventArg == null)
            {
                return;
            }

            var propertyName = sourceEventArg.PropertyName;
            // Only SampleName changes reach validation. All other property changes are ignored.
            if (propertyName != PropertyHelper<TemporaryAssayAssignmentInformation>.GetPropertyName(c => c.SampleName))
            {
                return;
            }

            var sampleContainer = sourceEventArg.DataContext as AssayAssignmentContainer;
            if (sampleContainer != null)
            {
                // update the object model while sample name is changed
                model.ValidateDataGridHelperPropertyChanged(sampleContainer.TemporaryAssayAssignmentInformation);
            }
        }
    }
}
