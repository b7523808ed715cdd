/*
 * Attaches to an Xceed DataGridControl and gives it spreadsheet-like copy, cut, paste and delete
 * over the selected cell ranges. These are reached through ApplicationCommands bindings, keyboard
 * shortcuts and a context menu that OnAttached builds. Copy hands off to the grid's own exporters,
 * which are set to write tab-separated, quote-qualified text without headers, so pasted text comes
 * back in the same shape. Paste splits clipboard text into rows and cells, converts each cell to
 * the bound property's type and writes it through reflection; delete writes each column's default
 * value the same way. Both walk a dotted property path, which may contain indexed collection
 * segments, from the row item to the object owning the target property, and raise routed events on
 * the grid after each write or on a selection mismatch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Resources;
using Dalsario.Infrastructure.Utility;
using Dalsario.Process.Exceptions;
using Dalsario.Process.Resources;
using static Dalsario.Process.Resources.Messages;
using Dalsario.Process.Utils;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Export;
using MessageKeys = Dalsario.Process.Resources.Messages.MessageKeys;
namespace Dalsario.Process.Behaviors
{
    public class DataGridPasteBehavior : System.Windows.Interactivity.Behavior<DataGridControl>
    {
        
        private const char QuoteCharacter = '"';
        
        private const char TabCharacter = '\t';

        /// <summary>
        /// True only while CopyDataToClipboard runs the grid's copy; CopyCommandCanExecute reads it
        /// to stand aside for that call.
        /// </summary>
        private bool isCopyInProgress;

        /// <summary>
        /// Paste splits on either character with empty entries removed, so "a\r\nb\r\n" gives two
        /// rows, a and b, and blank lines in the clipboard are dropped rather than pasted as empty
        /// rows.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2105:ArrayFieldsShouldNotBeReadOnly", Justification =
        "TK: That is fine.")]
        public static readonly char[] LineTerminators = new[] {
                '\r',
                '\n'
            };
        /// <summary>
        /// Matches the separator set on the exporters in ConfigureClipboardExporters, so text
        /// copied from the grid splits back into the same cells.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2105:ArrayFieldsShouldNotBeReadOnly", Justification =
        "TK: That is fine.")]
        public static readonly char[] ColumnTerminators = new[] {
                TabCharacter};
        
        /// <summary>
        /// Defaults to true. When false, Delete does nothing and Cut only copies;
        /// ResetSelectedCells additionally checks a per-column flag from DataGridHelper.
        /// </summary>
        public static readonly DependencyProperty IsDeletionEnabledProperty = DependencyProperty.Register(
            "IsDeletionEnabled", typeof(bool), typeof(DataGridPasteBehavior), new FrameworkPropertyMetadata(true));
        
        /// <summary>
        /// Exporters and the context menu are set up before the command bindings; the menu items
        /// only carry commands, so they depend on these bindings on the grid to do anything. Cut
        /// shares the CanExecute handler of Delete.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            ConfigureClipboardExporters();
            ConfigureContextMenu(base.AssociatedObject);
            
            // ReSharper disable once PossibleNullReferenceException
            base.AssociatedObject.CommandBindings.Add(
                new System.Windows.Input.CommandBinding(
                    System.Windows.Input.ApplicationCommands.Copy,
                    CopyCommandExecuted,
                    CopyCommandCanExecute));

            // ReSharper disable once PossibleNullReferenceException
            base.AssociatedObject.CommandBindings.Add(
                new System.Windows.Input.CommandBinding(
                    System.Windows.Input.ApplicationCommands.Paste,
                    PasteCommandExecuted,
                    PasteCommandCanExecute));

            // ReSharper disable once PossibleNullReferenceException
            base.AssociatedObject.CommandBindings.Add(
                new System.Windows.Input.CommandBinding(
                    System.Windows.Input.ApplicationCommands.Delete,
                    DeleteCommandExeucted,
                    DeleteCommandCanExecute));

            // ReSharper disable once PossibleNullReferenceException
            base.AssociatedObject.CommandBindings.Add(
                new System.Windows.Input.CommandBinding(
                    System.Windows.Input.ApplicationCommands.Cut,
                    CutCommandExecuted,
                    DeleteCommandCanExecute));

            // ReSharper disable once PossibleNullReferenceException
            base.AssociatedObject.PreviewKeyDown += AssociatedObject_PreviewKeyDown;

            // ReSharper disable once PossibleNullReferenceException
            base.AssociatedObject.PreviewMouseDown += AssociatedObject_PreviewMouseDown;

            base.AssociatedObject.PreviewMouseRightButtonUp += AssociatedObject_PreviewMouseRightButtonUp;
        }
        
        protected override void OnDetaching()
        {
            base.OnDetaching();

            base.AssociatedObject.PreviewKeyDown -= AssociatedObject_PreviewKeyDown;

            base.AssociatedObject.PreviewMouseDown -= AssociatedObject_PreviewMouseDown;

            base.AssociatedObject.PreviewMouseRightButtonUp -= AssociatedObject_PreviewMouseRightButtonUp;
        }
        
        /// <summary>
        /// Shortcuts call the copy, paste and cut logic directly rather than through the commands,
        /// so PasteCommandCanExecute and DeleteCommandCanExecute are not consulted here. Marking
        /// each key handled stops the grid from processing it again. The modifier tests only
        /// require the flag to be present, so Ctrl+Shift+C also copies.
        /// </summary>
        private void AssociatedObject_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Copy data to the clipboard
            if ((e.Key == System.Windows.Input.Key.C && (e.KeyboardDevice.Modifiers & System.Windows.Input.ModifierKeys.Control) == System.Windows.Input.ModifierKeys.Control)
                || (e.Key == System.Windows.Input.Key.Insert && (e.KeyboardDevice.Modifiers & System.Windows.Input.ModifierKeys.Control) == System.Windows.Input.ModifierKeys.Control))
            {
                CopyDataToClipboard();

                e.Handled = true;
                return;
            }

            // Retrieve data from clipboard and paste it into the grid
            if ((e.Key == System.Windows.Input.Key.V && (e.KeyboardDevice.Modifiers & System.Windows.Input.ModifierKeys.Control) == System.Windows.Input.ModifierKeys.Control) ||
                (e.Key == System.Windows.Input.Key.Insert && (e.KeyboardDevice.Modifiers & System.Windows.Input.ModifierKeys.Shift) == System.Windows.Input.ModifierKeys.Shift))
            {
                PasteDataFromClipboard();

                e.Handled = true;
                return;
            }

            // Delete is marked handled even when deletion is disabled, so the grid's own delete
            // handling never runs. In a cell editor the key is left to the editor.
            if (e.Key == System.Windows.Input.Key.Delete && !base.AssociatedObject.IsBeingEdited)
            {
                if (IsDeletionEnabled)
                {
                    ResetSelectedCells();
                }

                e.Handled = true;
                return;
            }

            // Copies first and then clears, the same order as CutCommandExecuted; the key is
            // handled even when deletion is disabled, leaving just the copy.
            if (e.Key == System.Windows.Input.Key.X && (e.KeyboardDevice.Modifiers & System.Windows.Input.ModifierKeys.Control) == System.Windows.Input.ModifierKeys.Control)
            {
                CopyDataToClipboard();
                if (IsDeletionEnabled) ResetSelectedCells();
                e.Handled = true;
            }
        }
        
        private void AssociatedObject_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Reevaluate the state of the commands which have been assigned to buttons.
            // INFO: This is needed cause when you select an item in a streched row or select an item while
            // "IsSynchronizedWithCurrentItem" is valued false is not reevaluted automatically
            ReevaluateCommandsCanExecute();
        }
        
        /// <summary>
        /// Opens the context menu only when more than one column is selected, at least one of them
        /// is writable and at least one has a bound property name. Any other selection, including a
        /// single column, collapses and closes the menu. ContextMenu is non-null here because
        /// ConfigureContextMenu creates one on attach if none exists.
        /// </summary>
        private void AssociatedObject_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            List<ColumnBase> selectedColumns = GetSelectedColumns();
            if (selectedColumns.Count() > 1)
            {
                if (!selectedColumns.All(x => x.ReadOnly))
                {
                    if (!selectedColumns.All(column => string.IsNullOrEmpty(DataGridHelper.GetPropertyName(column))))
                    {
                        base.AssociatedObject.ContextMenu.Visibility = System.Windows.Visibility.Visible;
                        base.AssociatedObject.ContextMenu.IsOpen = true;
                        e.Handled = true;
                        return;
                    }
                }
            }
            base.AssociatedObject.ContextMenu.Visibility = System.Windows.Visibility.Collapsed;
            base.AssociatedObject.ContextMenu.IsOpen = false;
        }
        
        /// <summary>
        /// Turns headers off on every registered exporter so copied text holds cell values only. It
        /// then sets the Text and UnicodeText CSV exporters to tab separators and double-quote
        /// qualifiers; paste reads UnicodeText and splits on tab, so both sides agree. Each
        /// exporter is fetched with 'as', so an exporter of another type is left as it is.
        /// </summary>
        private void ConfigureClipboardExporters()
        {
            //we don't want column headers exported, et al.
            foreach (ClipboardExporterBase exporterBase in base.AssociatedObject.ClipboardExporters.Values)
            {
                exporterBase.IncludeColumnHeaders = false;
            }

            UnicodeCsvClipboardExporter unicodeEx = base.AssociatedObject.ClipboardExporters[System.Windows.DataFormats.UnicodeText] as UnicodeCsvClipboardExporter;
            if (unicodeEx != null)
            {
                unicodeEx.FormatSettings.TextQualifier = QuoteCharacter;
                unicodeEx.FormatSettings.Separator = TabCharacter;
                // The modified exporter is stored back under the same format key.
                base.AssociatedObject.ClipboardExporters[System.Windows.DataFormats.UnicodeText] = unicodeEx;
            }

            CsvClipboardExporter exporter = base.AssociatedObject.ClipboardExporters[System.Windows.DataFormats.Text] as CsvClipboardExporter;
            if (exporter != null)
            {
                exporter.FormatSettings.TextQualifier = QuoteCharacter;
                exporter.FormatSettings.Separator = TabCharacter;
                base.AssociatedObject.ClipboardExporters[System.Windows.DataFormats.Text] = exporter;
            }
        }
        
        /// <summary>
        /// An existing menu keeps its items and gets a separator followed by Cut, Delete, Copy and
        /// Paste; otherwise a new menu holding only these four is attached. CommandTarget points
        /// each item at the grid, so the command reaches this behavior's bindings wherever keyboard
        /// focus is when the menu opens.
        /// </summary>
        private void ConfigureContextMenu(System.Windows.FrameworkElement uiElement)
        {
            MenuItem[] menuItems = new[]
                                       {
                                           CreateCutMenuItem(),
                                           CreateDeleteMenuItem(),
                                           CreateCopyMenuItem(),
                                           CreatePasteMenuItem()
                                       };
            if (uiElement.ContextMenu != null)
            {
                uiElement.ContextMenu.Items.Add(new Separator());
                foreach (MenuItem menuItem in menuItems)
                {
                    menuItem.CommandTarget = base.AssociatedObject;
                    uiElement.ContextMenu.Items.Add(menuItem);
                }
            }
            else
            {
                ContextMenu contextMenu = new ContextMenu();
                foreach (MenuItem menuItem in menuItems)
                {
                    menuItem.CommandTarget = base.AssociatedObject;
                    contextMenu.Items.Add(menuItem);
                }
                uiElement.ContextMenu = contextMenu;
            }
        }
        
        /// <summary>
        /// Headers come from shared infrastructure labels; the command alone decides what the item
        /// does and whether it is enabled.
        /// </summary>
        private MenuItem CreateCutMenuItem()
        {
            return new MenuItem
                       {
                           Command = System.Windows.Input.ApplicationCommands.Cut,
                           Header = Dalsario.Infrastructure.Resources.Labels.ApplicationCommands_Cut
                       };
        }
        
        private MenuItem CreateDeleteMenuItem()
        {
            return new MenuItem
                       {
                           Command = System.Windows.Input.ApplicationCommands.Delete,
                           Header = Dalsario.Infrastructure.Resources.Labels.ApplicationCommands_Delete
                       };
        }
        
        private MenuItem CreateCopyMenuItem()
        {
            return new MenuItem
                       {
                           Command = System.Windows.Input.ApplicationCommands.Copy,
                           Header = Dalsario.Infrastructure.Resources.Labels.ApplicationCommands_Copy
                       };
        }
        
        private MenuItem CreatePasteMenuItem()
        {
            return new MenuItem
                       {
                           Command = System.Windows.Input.ApplicationCommands.Paste,
                           Header = Dalsario.Infrastructure.Resources.Labels.ApplicationCommands_Paste
                       };
        }
        
        /// <summary>
        /// Runs Copy on the grid, which lands in CopyCommandExecuted and so in CopyDataToClipboard,
        /// before resetting; clearing first would copy the default values instead.
        /// </summary>
        private void CutCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            System.Windows.Input.ApplicationCommands.Copy.Execute(null, base.AssociatedObject);
            if (IsDeletionEnabled) ResetSelectedCells();
        }
        
        /// <summary>
        /// Enabled when at least one selected column exists and not all are read-only; used for
        /// both Delete and Cut. IsDeletionEnabled is not consulted, so the commands can be enabled
        /// while only the copy part of Cut has an effect.
        /// </summary>
        private void DeleteCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            List<ColumnBase> selectedColumns = GetSelectedColumns();
            e.CanExecute = selectedColumns.Any() && !selectedColumns.All(x => x.ReadOnly);
        }
        
        private void DeleteCommandExeucted(object sender, ExecutedRoutedEventArgs e)
        {
            if (IsDeletionEnabled) ResetSelectedCells();
        }
        
        private void CopyCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // While this behavior runs the grid's copy, the command is left to the grid.
            e.CanExecute = !isCopyInProgress && GetSelectedColumnIndices().Any();
        }

        private void CopyCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            CopyDataToClipboard();
        }

        /// <summary>
        /// Requires text on the clipboard and at least one writable selected column; the clipboard
        /// is queried again on each requery.
        /// </summary>
        private void PasteCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            List<ColumnBase> selectedColumns = GetSelectedColumns();

            e.CanExecute = System.Windows.Clipboard.ContainsText()
                && selectedColumns.Any() && !selectedColumns.All(x => x.ReadOnly);
        }
        
        private void PasteCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            PasteDataFromClipboard();
        }
        
        /// <summary>
        /// Asks WPF to requery every command's CanExecute, so the context menu and bound buttons
        /// refresh their enabled state.
        /// </summary>
        private void ReevaluateCommandsCanExecute()
        {
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }
        public bool IsDeletionEnabled
        {
            get
            {
                return (bool)GetValue(IsDeletionEnabledProperty);
            }
            set
            {
                SetValue(IsDeletionEnabledProperty, value);
            }
        }

        /// <summary>
        /// Writes each selected, writable cell's column default back into the bound property of its
        /// row item. Rows and columns come from the union of all selected ranges, so each pair is
        /// tested against SelectedCellRanges before writing. A failure on one cell is swallowed and
        /// the loop moves on to the next cell.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification =
        "TK: Future improvement can be added.")]
        private void ResetSelectedCells()
        {
            // Created before any change and disposed in the finally block, so the scope ends on
            // every exit, including an exception.
            PasteScope pasteScope = new PasteScope();
            try
            {
                // A pending edit is discarded instead of being committed over the reset values.
                if (base.AssociatedObject.IsBeingEdited) base.AssociatedObject.CancelEdit();
                List<int> selectedColumnIndices = GetSelectedColumnIndices();
                List<int> selectedRowIndices = GetSelectedRowIndices();
                foreach (int selectedRowIndex in selectedRowIndices)
                {
                    object objAt = base.AssociatedObject.Items.GetItemAt(selectedRowIndex);
                    // Rows whose item comes back null are skipped.
                    if (objAt == null) continue;
                    foreach (int selectedColumnIndex in selectedColumnIndices)
                    {
                        var dataGridColumn = base.AssociatedObject.Columns.ElementAt(selectedColumnIndex);
                        // Only cells inside a selected range are reset, not every pair of a
                        // selected row and a selected column.
                        if (dataGridColumn == null || dataGridColumn.ReadOnly || !base.AssociatedObject.SelectedCellRanges.Contains(selectedRowIndex, selectedColumnIndex)) continue;
                        string propertyName = DataGridHelper.GetPropertyName(dataGridColumn);
                        // Columns without a bound property, or with deletion turned off for that
                        // column, keep their values.
                        if (string.IsNullOrWhiteSpace(propertyName) ||
                            !DataGridHelper.GetIsDeletionEnabled(dataGridColumn)) continue;
                        object defaultValue = DataGridHelper.GetDefaultValue(dataGridColumn);
                        // Walks the dotted path from the row item: for "Order.Customer.Name",
                        // parentInstance ends as the Customer object and propInfo as Name. A
                        // segment that is not a plain property, such as "Lines[0]", goes to
                        // GetAssociatedCollectionObject, which moves dataContext to the item at
                        // that index without updating parentInstance.
                        var strArray = propertyName.Split('.');
                        Type type = objAt.GetType();
                        object dataContext = objAt;
                        object parentInstance = dataContext;
                        PropertyInfo propInfo = null;
                        foreach (var str in strArray)
                        {
                            propInfo = type.GetProperty(str);
                            if (propInfo == null)
                            {
                                var reflection = GetAssociatedCollectionObject(str,
                                    new ReflectionInfo() {DataContext = dataContext, PropertyType = type});

                                propInfo = reflection.PropertyInfo;
                                type = reflection.PropertyType;
                                dataContext = reflection.DataContext;
                                continue;
                            }

                            type = type.GetProperty(str).PropertyType;
                            parentInstance = dataContext;
                            // A null value midway leaves dataContext null, so later segments
                            // resolve types only and read no values.
                            dataContext = dataContext == null ? null : propInfo.GetValue(dataContext, null);
                        }

                        // Nothing is written when the path did not end on a property or there is
                        // no owner instance.
                        if (propInfo == null || parentInstance == null)
                        {
                            continue;
                        }

                        // Example for the last-row flag below: with rows 0-2 selected in column 1
                        // and rows 5-6 in column 2, the flag is true at row 2 for column 1 and at
                        // row 6 for column 2. Last always finds a match, since the current row
                        // already passes its test. A default that does not fit the property throws
                        // in SetValue and is swallowed, leaving that cell unchanged.
                        try
                        {
                            //special case further up, ultimately "" is not equal to null for invocation here
                            //and needs to be "" anyway.
                            if (type == typeof (System.String))
                            {
                                if (defaultValue == null)
                                {
                                    defaultValue = String.Empty;
                                }
                            }

                            //ReSharper disable once PossibleNullReferenceException
                            propInfo.SetValue(parentInstance, defaultValue, null);
                            // Unlike the paste path, this event carries grid row and column
                            // indices. The flag is true only for the last selected row of the
                            // column.
                            RaiseDataContextPropertyChangedEvent(new DataContextPropertyChangedSource(selectedRowIndex,
                                selectedColumnIndex, propertyName,
                                objAt, parentInstance, selectedRowIndex == selectedRowIndices.Last(rowIndex => base.AssociatedObject.SelectedCellRanges.Contains(rowIndex, selectedColumnIndex))));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            finally
            {
                if (pasteScope != null)
                {
                    ((IDisposable) pasteScope).Dispose();
                }
            }
        }

        /// <summary>
        /// Pastes tab-separated clipboard text into the selected cells. Clipboard rows are laid
        /// over the selected rows in order and repeat from the first when the selection is taller,
        /// while cells map one-to-one onto the selected columns in ascending index order. A
        /// column-count mismatch stops before any write, whereas a multi-row clip into a single
        /// cell only raises an information event and pastes its first row.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification =
        "TK: Future improvement can be added.")]
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId =
        "System.Convert.ChangeType(System.Object,System.Type,System.IFormatProvider",
            Justification = "Reviewed")]
        private void PasteDataFromClipboard()
        {
            // As in ResetSelectedCells, the scope is disposed in the finally block on every exit,
            // including the early returns below.
            PasteScope pasteScope = new PasteScope();
            
            try
            {
                if (base.AssociatedObject.IsBeingEdited)
                {
                    // Before you copy data you should end editing the start cell.
                    // Needed as we store the index positions and then should retrieve the data items from the index positions.
                    // But edit mode is maintained and this can lead to an exception.
                    base.AssociatedObject.CancelEdit();
                }

                // Returns without changes if the clipboard has no data object, no Unicode text or
                // an empty string, or if no cell is selected.
                var dataObject = System.Windows.Clipboard.GetDataObject();
                if (dataObject == null)
                    return;

                string clipboardData = dataObject.GetData(System.Windows.DataFormats.UnicodeText) as String;

                if (string.IsNullOrEmpty(clipboardData)) return;

                //Find row {subset} to act on
                var selectedRowIndices = GetSelectedRowIndices();
                if (!selectedRowIndices.Any()) return;

                //Parse the data, getting it ready to paste.
                string[] rows = clipboardData.Split(
                    LineTerminators,
                    StringSplitOptions.RemoveEmptyEntries);

                // The text is nonempty here, but it yields zero rows when it consists of line
                // breaks only.
                if (rows.Length <= 0) return;


                var selectedColumnIndices = GetSelectedColumnIndices();

                // Example: three clipboard rows pasted with one cell selected raise the
                // information event; the loop then runs once and writes only the first clipboard
                // row.
                if (rows.Length > 1 && selectedRowIndices.Count == 1 && selectedColumnIndices.Count == 1)
                {
                    //not an exception...
                    //just communicate this. i.e. why unsucessful
                    RaiseRowsMismatchInformationEvent();
                }


                //this is our column count we're concerned with... for the first row, as all rows should be same
                var columns = rows[0].Split(ColumnTerminators);

                // Only the first clipboard row is measured. With columns 1 and 3 selected in two
                // ranges the indices are [1, 3], so "x\ty" fits and writes x to column 1 and y to
                // column 3, while "x\ty\tz" raises the exception event and nothing is written. A
                // later row with fewer cells throws per cell inside the catch below.
                if (columns.Count() != selectedColumnIndices.Count)
                {
                    RaiseColumnsMismatchExceptionEvent();
                    return;
                }

                // counter counts visited selected rows so the last one can be flagged in the
                // change event; whichClipboardRowAreWeOn picks the clipboard row for the current
                // grid row.
                int counter = 0;
                int whichClipboardRowAreWeOn = -1;

                object firstDataContext = null;

                foreach (int selectedRowIndex in selectedRowIndices)
                {
                    // Both advance before the null check, so a row whose item is null still uses
                    // up a clipboard row.
                    whichClipboardRowAreWeOn++;
                    counter++;

                    object objAt = base.AssociatedObject.Items.GetItemAt(selectedRowIndex);
                    if (objAt == null) continue;

                    // Overwritten on every non-null row, so after the loop it holds the last item
                    // visited, which is then scrolled into view.
                    firstDataContext = objAt;

                    // Wraps the clipboard rows: two clipboard rows over five selected rows use
                    // rows 0, 1, 0, 1, 0.
                    if (whichClipboardRowAreWeOn >= rows.Count())
                    {
                        whichClipboardRowAreWeOn = 0;
                    }
                    columns = rows[whichClipboardRowAreWeOn].Split(ColumnTerminators);

                    int whichClipboardColumnAreWeOn = -1;
                    foreach (int selectedColumnIndex in selectedColumnIndices)
                    {
                        // Advances before the skip checks below, so a read-only or unbound column
                        // still consumes its clipboard cell and the remaining cells stay aligned
                        // with their columns.
                        whichClipboardColumnAreWeOn++;

                        var dataGridColumn = base.AssociatedObject.Columns.ElementAt(selectedColumnIndex);

                        var propertyName = DataGridHelper.GetPropertyName(dataGridColumn);
                        if (string.IsNullOrEmpty(propertyName) || dataGridColumn.ReadOnly) continue;

                        var propertyPath = propertyName.Split('.');
                        object dataContext = objAt;
                        // dataContext starts at the row item and comes back as the object owning
                        // the final property, which is the instance that receives the value.
                        var propInfo = GetPropertyInfo(propertyPath, objAt,
                            ref dataContext);

                        if (propInfo == null || dataContext == null)
                        {
                            continue;
                        }

                        try
                        {
                            var transformedValue = StringUtils.ReplaceNonBrakingSpace(StringUtils.TrimQuotes(columns[whichClipboardColumnAreWeOn]));
                            object propertyValue;
                            // A cell the conversion rejects is skipped without raising an event;
                            // exceptions from parsing or SetValue fall into the empty catch, which
                            // also skips only that cell.
                            if (!TryGetPropertyValue(dataGridColumn, propInfo.PropertyType, transformedValue, out propertyValue))
                                continue;

                            propInfo.SetValue(dataContext, propertyValue, null);
                            // With three selected rows, counter reaches 3 on the third, so only
                            // events raised for that row have the last-row flag set.
                            RaiseDataContextPropertyChangedEvent(new DataContextPropertyChangedSource(
                                whichClipboardRowAreWeOn, whichClipboardColumnAreWeOn, propertyName, objAt,
                                dataContext, counter == selectedRowIndices.Count));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                if (firstDataContext != null)
                {
                    base.AssociatedObject.BringItemIntoView(firstDataContext);
                }
            }
            finally
            {
                if (pasteScope != null)
                {
                    ((IDisposable) pasteScope).Dispose();
                }
            }
        }

        /// <summary>
        /// Resolves a dotted path for paste: returns the PropertyInfo of the final segment and,
        /// through parentInstance, the object that owns it. parentInstance changes only on plain
        /// property segments, so the caller's starting value stays if none is found. Example: for
        /// "Order.Customer.Name" it returns Name and leaves parentInstance at that row's Customer.
        /// </summary>
        private PropertyInfo GetPropertyInfo(string[] propertyPath, object dataContext, ref object parentInstance)
        {
            PropertyInfo propertyInfo = null;
            // The row item must be non-null; PasteDataFromClipboard skips null items before
            // calling.
            Type type = dataContext.GetType();
            object currentContext = dataContext;
            for (int index = 0; index < propertyPath.Length; ++index)
            {
                string str = propertyPath[index];
                propertyInfo = type.GetProperty(str);
                if (propertyInfo == null)
                {
                    var reflection =
                        GetAssociatedCollectionObject(str,
                            new ReflectionInfo() {DataContext = currentContext, PropertyType = type});

                    propertyInfo = reflection.PropertyInfo;
                    type = reflection.PropertyType;
                    currentContext = reflection.DataContext;
                }
                else
                {
                    // The type advances from the declared property type, so later segments still
                    // resolve when currentContext has become null.
                    type = type.GetProperty(str).PropertyType;
                    parentInstance = currentContext;
                    currentContext = currentContext == null ? null : propertyInfo.GetValue(currentContext, null);
                }
            }
            return propertyInfo;
        }
        
        /// <summary>
        /// Resolves a segment of the form Name[i]: finds property Name on the current type, reads
        /// the collection from the current context and steps into its item. Example: "Lines[2]"
        /// gives property Lines and index 2, and the result carries the Lines PropertyInfo, the
        /// item as DataContext and the item's runtime type. A segment without '[' comes back
        /// unchanged.
        /// </summary>
        private ReflectionInfo GetAssociatedCollectionObject(string propertyPath, ReflectionInfo reflectionInfo)
        {
            int index = propertyPath.LastIndexOf('[');
            if (index == -1)
                return reflectionInfo;
            string name = propertyPath.Substring(0, index);
            reflectionInfo.PropertyInfo = reflectionInfo.PropertyType.GetProperty(name);
            Type type = reflectionInfo.PropertyType.GetProperty(name).PropertyType;
            if (reflectionInfo.PropertyInfo == null)
                return reflectionInfo;
            int itemIndex;
            // The property type must be generic and the character right after the bracket must
            // parse as an integer; otherwise the info returns with PropertyInfo set and the
            // context unchanged.
            if (!type.IsGenericType || !int.TryParse(propertyPath.Substring(index + 1, 1), out itemIndex))
                return reflectionInfo;
            object collection = reflectionInfo.DataContext == null ? null : reflectionInfo.PropertyInfo.GetValue(reflectionInfo.DataContext, null);
            System.Collections.ICollection items = collection as System.Collections.ICollection;
            // A null collection, or an index at or past an ICollection's Count, clears
            // PropertyInfo and DataContext so the caller sees a failed lookup.
            if (collection == null || (items != null && itemIndex >= items.Count))
            {
                reflectionInfo.PropertyInfo = null;
                reflectionInfo.DataContext = null;
                return reflectionInfo;
            }
            // The item is read by invoking the getter of a property on the collection type, looked
            // up by name, with itemIndex as its only argument.
            reflectionInfo.DataContext = type.GetProperty(QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(228)).GetMethod.Invoke(collection, new object[]
            {
                itemIndex
            });
            // Later segments resolve against the item's runtime type, not the collection's
            // declared element type.
            reflectionInfo.PropertyType = reflectionInfo.DataContext.GetType();
            return reflectionInfo;
        }
        
        /// <summary>
        /// Maps the selected column indices to column objects, dropping any that come back null.
        /// </summary>
        private List<ColumnBase> GetSelectedColumns()
        {
            var columns = new List<ColumnBase>();
            List<int> selectedColumnIndices = GetSelectedColumnIndices();
            foreach (int columnIndex in selectedColumnIndices)
            {
                var dataGridColumn = base.AssociatedObject.Columns.ElementAt(columnIndex);
                if (dataGridColumn != null)
                {
                    columns.Add(dataGridColumn);
                }
            }
            return columns;
        }
        
        /// <summary>
        /// Collects every column index covered by any selected range, once each and in ascending
        /// order. Ranges may run backwards, hence Min and Max. Example: ranges over columns 3..1
        /// and 2..4 give [1, 2, 3, 4]. An empty selection gives an empty list.
        /// </summary>
        private List<int> GetSelectedColumnIndices()
        {
            var selectedColumnIndices = new HashSet<int>();
            foreach (SelectionCellRange selectedCellRange in base.AssociatedObject.SelectedCellRanges)
            {
                int startIndex = Math.Min(selectedCellRange.ColumnRange.StartIndex, selectedCellRange.ColumnRange.EndIndex);
                int stopIndex = Math.Max(selectedCellRange.ColumnRange.StartIndex, selectedCellRange.ColumnRange.EndIndex);
                
                for(int i = startIndex; i <= stopIndex; i++)
                {
                    selectedColumnIndices.Add(i);                    
                };
            }

            return
                selectedColumnIndices.OrderBy(index => index).ToList();
        }

        /// <summary>
        /// Same union over item ranges; a cell in row 5 and another in row 2 give [2, 5], and rows
        /// in between are not included.
        /// </summary>
        private List<int> GetSelectedRowIndices()
        {
            var selectedRowIndices = new HashSet<int>();
            foreach (SelectionCellRange selectedCellRange in base.AssociatedObject.SelectedCellRanges)
            {
                int startIndex = Math.Min(selectedCellRange.ItemRange.StartIndex, selectedCellRange.ItemRange.EndIndex);
                int stopIndex = Math.Max(selectedCellRange.ItemRange.StartIndex, selectedCellRange.ItemRange.EndIndex);

                for (int i = startIndex; i <= stopIndex; i++)
                {
                    selectedRowIndices.Add(i);
                }
            }

            return
                selectedRowIndices.OrderBy(index => index).ToList();
        }
        
        /// <summary>
        /// Converts pasted text to the property's type and returns false when the cell should be
        /// skipped. A column DisplayedValueConverter takes precedence: its ConvertBack result is
        /// used as is, except that null from nonempty text counts as failure, while empty text may
        /// yield null. Without a converter, strings pass through, value types are parsed and other
        /// reference types are refused.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", Justification =
        "PL: CurrentUICulture is the correct IFormatProvider in this case.")]
        private static bool TryGetPropertyValue(ColumnBase column, Type propertyType, string stringValue,
            out object propertyValue)
        {
            propertyValue = null;
            System.Windows.Data.IValueConverter displayedValueConverter = column.DisplayedValueConverter;
            if (displayedValueConverter != null)
            {
                propertyValue = displayedValueConverter.ConvertBack(stringValue, propertyType, column, column.DisplayedValueConverterCulture);
                if (propertyValue == null && !string.IsNullOrEmpty(stringValue))
                    return false;
                return true;
            }

            if (propertyType == typeof(string))
            {
                propertyValue = stringValue;
                return true;
            }

            // One specific type, obtained from a runtime type handle, is refused before the
            // value-type branch.
            if (propertyType == System.Type.GetTypeFromHandle(xXpn03q0gEpYkjLN1r.tJ5BEHmf4oEJCTYh3g.e53w34m968awCm9P85taUZe(16777260)))
                return false;

            if (propertyType.IsValueType)
            {
                // Nullable types convert to their underlying type, so "42" becomes 42 for int?.
                // Enum names match case-insensitively. Other values use Convert.ChangeType with
                // the current UI culture, so "12,5" becomes 12.5 for a double under a culture with
                // a decimal comma. Parse failures, including empty text for a number, throw to the
                // caller's catch.
                Type targetType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
                propertyValue = targetType.IsEnum
                    ? Enum.Parse(targetType, stringValue, true)
                    : System.Convert.ChangeType(stringValue, targetType, System.Globalization.CultureInfo.CurrentUICulture);
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Copies the view model's selected text if the grid's DataContext implements ITextSelector
        /// and has nonblank text; otherwise runs the grid's own copy through its configured
        /// exporters.
        /// </summary>
        private void CopyDataToClipboard()
        {
            var selector = base.AssociatedObject.DataContext as ITextSelector;
            if (selector != null && !string.IsNullOrWhiteSpace(selector.SelectedText))
            {
                System.Windows.Clipboard.SetText(selector.SelectedText);
                return;
            }
            
            // Set before Execute so CopyCommandCanExecute reports false; without it, the Copy
            // command raised on the grid would route to this behavior's binding and back into this
            // method instead of reaching the grid's copy. The finally block resets it even if the
            // copy throws.
            isCopyInProgress = true;
            try
            {
                System.Windows.Input.ApplicationCommands.Copy.Execute(null, base.AssociatedObject);
            }
            finally
            {
                isCopyInProgress = false;
            }
        }
        
        /// <summary>
        /// A mutable struct, so GetAssociatedCollectionObject works on its own copy and callers
        /// read the result from the returned value, not from the instance they passed in.
        /// </summary>
        private struct ReflectionInfo
        {
            
            private PropertyInfo propertyInfo;
            
            private Type propertyType;
            
            private object dataContext;

            public PropertyInfo PropertyInfo
            {
                get { return this.propertyInfo; }
                set { this.propertyInfo = value; }
            }

            public Type PropertyType
            {
                get { return this.propertyType; }
                set { this.propertyType = value; }
            }

            public object DataContext
            {
                get { return this.dataContext; }
                set { this.dataContext = value; }
            }
        }
        
        /// <summary>
        /// Raises DataGridHelper.PropertyChangedEvent on the grid with the change description as
        /// source, once per written cell.
        /// </summary>
        private void RaiseDataContextPropertyChangedEvent(DataContextPropertyChangedSource originalSource)
        {
            base.AssociatedObject.RaiseEvent(new RoutedEventArgs(DataGridHelper.PropertyChangedEvent, originalSource));
        }
        
        /// <summary>
        /// Reports the column mismatch as a routed event carrying a DataGridPasteException instead
        /// of throwing it; paste returns right after.
        /// </summary>
        private void RaiseColumnsMismatchExceptionEvent()
        {
            DataGridPasteException exception = new DataGridPasteException(new RalsatraMessage(MessageKeys.DataGrid_SelectedColumnsDifferentFromPasteData));

            RoutedEventArgs args = new RoutedEventArgs(DataGridHelper.ExceptionEvent, exception);
            base.AssociatedObject.RaiseEvent(args);
        }
        
        /// <summary>
        /// Routed information event; unlike the column mismatch, the paste goes on after it.
        /// </summary>
        private void RaiseRowsMismatchInformationEvent()
        {
            RalsatraMessage message = new RalsatraMessage(MessageKeys.DataGrid_SelectedRowsCountDifferentFromPasteData);
            RoutedEventArgs args = new RoutedEventArgs(DataGridHelper.InformationEvent, message);
            base.AssociatedObject.RaiseEvent(args);
        }
    }
}
