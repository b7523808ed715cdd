using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.TargetDetectionPlugin.Common.Exceptions;
using Xceed.Wpf.DataGrid;
using System.Windows.Interactivity;
using System.Globalization;
using Dalsario.Infrastructure.Utility;
using Dalsario.Process.Behaviors;
using Xceed.Wpf.DataGrid.Export;
using System.Reflection;
using Dalsario.TargetDetectionPlugin.Resources;
using static Dalsario.TargetDetectionPlugin.Resources.Messages;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.TargetDetectionPlugin.Common.Behaviors
{
    /// <summary>
    /// Behavior to add the clipboard functionality to the Xceed data grid
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("Behavior: advantage of unit tests compared to efforts is too small", ApprovedBy = "John Sample", ApprovedOn = "2016-02-10")]
    public class DataGridPasteBehavior : Behavior<DataGridControl>
    {
        /// <summary>
        /// Line terminator = \r\n (Windows representation for a new line)
        /// </summary>
        static readonly char[] sLineTerminator = { '\r', '\n' };

        /// <summary>
        /// Column terminator = \t
        /// </summary>
        static readonly char[] sColumnTerminator = { '\t' };

        /// <summary>
        /// Text qualifier in an external format repesenting a data grid
        /// </summary>
        private const char sTextQualifier = '\"';

        /// <summary>
        /// Separator in an external format representing a data grid
        /// </summary>
        private const char sSeparator = '\t';

        /// <summary>
        /// IsDeletionEnabled = True means that the delete functionality
        /// gets enabled after attaching the behavior to the Xceed data grid
        /// </summary>
        public static readonly DependencyProperty IsDeletionEnabledProperty =
            DependencyProperty.Register("IsDeletionEnabled", typeof(bool), typeof(DataGridPasteBehavior), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Override of OnAttached handler. attaches the behavior
        /// to the visual representation of the control.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            ConfigureClipboardExporters();

            // add context menu
            ConfigureContextMenu(this.AssociatedObject);
            // add commands
            this.AssociatedObject.CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, PasteCommandExecuted, PasteCommandCanExecute));
            this.AssociatedObject.CommandBindings.Add(new CommandBinding(ApplicationCommands.Delete, DeleteCommandExeucted, DeleteCommandCanExecute));
            this.AssociatedObject.CommandBindings.Add(new CommandBinding(ApplicationCommands.Cut, CutCommandExecuted, DeleteCommandCanExecute));

            // attach PreviewKeydown to recognize CRTL+V
            this.AssociatedObject.PreviewKeyDown += AssociatedObject_PreviewKeyDown;

            // attach PreviewMouseDown to reavluate commands
            this.AssociatedObject.PreviewMouseDown += AssociatedObject_PreviewMouseDown;

            // attach PreviewMouseRightButtonUp to recognize right mouse button click
            this.AssociatedObject.PreviewMouseRightButtonUp += AssociatedObject_PreviewMouseRightButtonUp;
        }

        /// <summary>
        /// Cleanup method is called when the behavior is deattached
        /// from the visual representation of the control.
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();

            // detach PreviewKeyDown to recognize CTRL+V
            this.AssociatedObject.PreviewKeyDown -= AssociatedObject_PreviewKeyDown;

            // detach PreviewMouseDown to reavluate commands
            this.AssociatedObject.PreviewMouseDown -= AssociatedObject_PreviewMouseDown;

            // detach PreviewMouseRightButtonUp to recognize right mouse button click
            this.AssociatedObject.PreviewMouseRightButtonUp -= AssociatedObject_PreviewMouseRightButtonUp;
        }

        /// <summary>
        /// Handler invoked when the user presses a key in the visual representation of the
        /// control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AssociatedObject_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // treat CTRL+V and SHIFT+INSERT
            if ((e.Key == Key.V && (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control) ||
                (e.Key == Key.Insert && (e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift))
            {
                this.PasteDataFromClipboard();
                e.Handled = true;
            }

            // treat the DEL key, the selected cells are only reset
            // if the delete functionality is enabled
            else if (e.Key == Key.Delete && !this.AssociatedObject.IsBeingEdited)
            {
                if (IsDeletionEnabled)
                {
                    this.ResetSelectedCells();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handler invoked when the user performs a mouse click in the visual representation of the
        /// control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AssociatedObject_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // update the can execute status of the commands
            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Handler invoked when the user performs a mouse right button click in the visual representation of the
        /// control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AssociatedObject_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // display the context menu only if more than one column is selected, not all of them
            // are readonly and not all of them lack a bound property
            if (GetSelectedColumns().Count() > 1)
            {
                var columns = this.GetSelectedColumns();
                if (!columns.All(x => x.ReadOnly) && !columns.All(column => string.IsNullOrEmpty(DataGridHelper.GetPropertyName(column))))
                {
                    //display context menu 
                    this.AssociatedObject.ContextMenu.Visibility = Visibility.Visible;
                    this.AssociatedObject.ContextMenu.IsOpen = true;
                    e.Handled = true;
                    return;
                }
            }

            this.AssociatedObject.ContextMenu.Visibility = Visibility.Collapsed;
            this.AssociatedObject.ContextMenu.IsOpen = false;
        }

        /// <summary>
        /// Some configuration regarding the data grids IClipboardExporter instances
        /// </summary>
        private void ConfigureClipboardExporters()
        {
            // exclude column headers from the copy operation
            foreach (var exporter in this.AssociatedObject.ClipboardExporters.Values)
            {
                exporter.IncludeColumnHeaders = false;
            }

            // use tab separated values with quotes as text qualifier for unicode text
            UnicodeCsvClipboardExporter exporterr = this.AssociatedObject.ClipboardExporters[DataFormats.UnicodeText] as UnicodeCsvClipboardExporter;
            if (exporterr != null)
            {
                exporterr.FormatSettings.TextQualifier = sTextQualifier;
                exporterr.FormatSettings.Separator = sSeparator;
                this.AssociatedObject.ClipboardExporters[DataFormats.UnicodeText] = exporterr;
            }

            // also overwrite the data format Text to avoid problems on pasting data in spread sheet programs
            CsvClipboardExporter exporterrr = this.AssociatedObject.ClipboardExporters[DataFormats.Text] as CsvClipboardExporter;
            if (exporterrr != null)
            {
                exporterrr.FormatSettings.TextQualifier = sTextQualifier;
                exporterrr.FormatSettings.Separator = sSeparator;
                this.AssociatedObject.ClipboardExporters[DataFormats.Text] = exporterrr;
            }
        }

        /// <summary>
        /// Gets a copy of the LineTerminator
        /// </summary>
        /// <returns>copy of LineTerminator</returns>
        public static char[] LineTerminators()
        {
            return (char[])sLineTerminator.Clone();
        }

        /// <summary>
        /// Gets a copy of the ColumnTerminator
        /// </summary>
        /// <returns>copy of ColumnTerminator</returns>
        public static char[] ColumnTerminators()
        {
            return (char[])sColumnTerminator.Clone();
        }

        /// <summary>
        /// Configure the context menu and add it into the UI tree
        /// </summary>
        /// <param name="uiElement">FrameworkElement to attach the context menu</param>
        private void ConfigureContextMenu(FrameworkElement uiElement)
        {

            var menuItems = new[] { this.CreateCutMenuItem(), this.CreateDeleteMenuItem(),this.CreateCopyMenuItem(),this.CreatePasteMenuItem() };


            if (uiElement.ContextMenu == null)
            {
                ContextMenu contextMenu = new ContextMenu();

                foreach (var item in menuItems)
                {
                    item.CommandTarget = this.AssociatedObject;
                    contextMenu.Items.Add(item);
                }
                uiElement.ContextMenu = contextMenu;
            }
            else
            {
                uiElement.ContextMenu.Items.Add(new Separator());

                foreach (var item in menuItems)
                {
                    item.CommandTarget = this.AssociatedObject;
                    uiElement.ContextMenu.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Create the cut menu item
        /// </summary>
        /// <returns>The new cut MenuItem</returns>
        private MenuItem CreateCutMenuItem()
        {
            var menuItem = new MenuItem
            {
                Command = ApplicationCommands.Cut,
                Header = Labels.ApplicationCommands_Cut
            };
            return menuItem;
        }

        /// <summary>
        /// Create the delete menu item
        /// </summary>
        /// <returns>The new delete MenuItem</returns>
        private MenuItem CreateDeleteMenuItem()
        {
            var menuItem = new MenuItem
            {
                Command = ApplicationCommands.Delete,
                Header = Labels.ApplicationCommands_Delete
            };
            return menuItem;
        }

        /// <summary>
        /// Create the copy menu item
        /// </summary>
        /// <returns>The new copy MenuItem</returns>
        private MenuItem CreateCopyMenuItem()
        {
            var menuItem = new MenuItem
            {
                Command = ApplicationCommands.Copy,
                Header = Labels.ApplicationCommands_Copy
            };
            return menuItem;
        }

        /// <summary>
        /// Create the paste menu item
        /// </summary>
        /// <returns>The new paste MenuItem</returns>
        private MenuItem CreatePasteMenuItem()
        {
            var menuItem = new MenuItem
            {
                Command = ApplicationCommands.Paste,
                Header = Labels.ApplicationCommands_Paste
            };
            return menuItem;
        }

        /// <summary>
        /// Handler for an executed event using the cut command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CutCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ApplicationCommands.Copy.Execute(null, this.AssociatedObject);

            // cells should only be reset to their default value if the delete functionality is enabled
            if (IsDeletionEnabled)
            {
                this.ResetSelectedCells();
            }
        }

        /// <summary>
        /// Handler invoked to determine if the delete command can be executed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var columns = this.GetSelectedColumns();
            e.CanExecute = columns.Any() && !columns.All(x => x.ReadOnly);
        }

        /// <summary>
        /// Handler for an executed event using the delete command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteCommandExeucted(object sender, ExecutedRoutedEventArgs e)
        {
            // cells should only be reset to their default value if the delete functionality is enabled
            if (IsDeletionEnabled)
            {
                this.ResetSelectedCells();
            }
        }

        /// <summary>
        /// Handler invoked to determine if the copy command can be executed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // the selected cells can be copied to clipboard if at least one column index
            // was returned from GetSelectedColumnIndices()
            e.CanExecute = this.GetSelectedColumnIndices().Any();
        }

        /// <summary>
        /// Handler invoked to determine if the paste command can be executed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PasteCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Paste command can execute if the clipboard contains text and
            // at least one selected column is not readonly
            var columns = this.GetSelectedColumns();
            e.CanExecute = Clipboard.ContainsText() && columns.Any() && !columns.All(x => x.ReadOnly);
        }

        /// <summary>
        /// Handler for an executed event using the paste command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PasteCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.PasteDataFromClipboard();
        }

        /// <summary>
        /// Invalidates the requery suggested property to force all commands
        /// to reevaluate their can execute property
        /// </summary>
        private void ReevaluateCommandsCanExecute()
        {
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Gets or sets the Is deletion enabled
        /// </summary>
        public bool IsDeletionEnabled
        {
            get { return (bool)this.GetValue(IsDeletionEnabledProperty); }
            set { this.SetValue(IsDeletionEnabledProperty, value); }
        }

        #region Helpers

        /// <summary>
        /// Sets the currently selected cells to their default values
        /// </summary>
        private void ResetSelectedCells()
        {
            // cancel row editing in case one row is being edited
            if (this.AssociatedObject.IsBeingEdited)
            {
                this.AssociatedObject.CancelEdit();
            }

            var selectedColumnIndices = this.GetSelectedColumnIndices();
            var selectedRowIndices = this.GetSelectedRowIndices();

            foreach (var itemIndex in selectedRowIndices)
            {
                object item = this.AssociatedObject.Items.GetItemAt(itemIndex);
                if (item == null)
                {
                    continue;
                }

                foreach (var columnIndex in selectedColumnIndices)
                {
                    ColumnBase column = this.AssociatedObject.Columns.ElementAt(columnIndex);
                    // only cells inside a selected range are reset
                    if (column == null || column.ReadOnly || !this.AssociatedObject.SelectedCellRanges.Contains(itemIndex, columnIndex))
                    {
                        continue;
                    }

                    string propertyName = DataGridHelper.GetPropertyName(column);
                    if (string.IsNullOrWhiteSpace(propertyName))
                    {
                        continue;
                    }

                    object defaultValue = DataGridHelper.GetDefaultValue(column);

                    String[] property = propertyName.Split(new Char[] { '.' });
                    Type pastedType = item.GetType();
                    object getValue = item;
                    object obtainedValue = getValue;
                    PropertyInfo currentPropertyInfo = null;

                    foreach (string nestedProperty in property)
                    {
                        currentPropertyInfo = pastedType.GetProperty(nestedProperty);
                        if (currentPropertyInfo == null || getValue == null)
                        {
                            currentPropertyInfo = null;
                            break;
                        }
                        pastedType = currentPropertyInfo.PropertyType;
                        obtainedValue = getValue;
                        getValue = currentPropertyInfo.GetValue(getValue, null);
                    }

                    if (currentPropertyInfo == null || obtainedValue == null)
                    {
                        continue;
                    }

                    try
                    {
                        // strings are set to string.Empty rather than null
                        if (pastedType == typeof(string) && defaultValue == null)
                        {
                            defaultValue = string.Empty;
                        }

                        currentPropertyInfo.SetValue(obtainedValue, defaultValue, null);

                        // raise an event to notify the outside world about the changes
                        this.RaiseDataContextPropertyChangedEvent(new DataContextPropertyChangedSource(itemIndex, columnIndex, propertyName, item));
                    }
                    catch (Exception)
                    {
                        //we are catching here and not performing anything 
                        //because no acess to logger
                        //and throwing an exception here
                        //should not be the behavior since this will stop
                        //all resetting
                    }
                }
            }
        }

        /// <summary>
        /// Handler invoked to paste data from the clipboard into the data grid
        /// </summary>
        private void PasteDataFromClipboard()
        {
            // cancel row editing in case one row is beging edited
            if (this.AssociatedObject.IsBeingEdited)
            {
                this.AssociatedObject.CancelEdit();
            }

            // fetch the data object holding the clipboard contents
            IDataObject dataObject = Clipboard.GetDataObject();
            if (dataObject == null)
            {
                return;
            }

            String clipboardContent = (String)dataObject.GetData(DataFormats.UnicodeText);
            if (string.IsNullOrEmpty(clipboardContent))
            {
                return;
            }

            // the contents of the clipboard is replicated to all selected rows
            var selectedRowIndices = this.GetSelectedRowIndices();
            if (!selectedRowIndices.Any())
            {
                return;
            }

            // split clipboard contents into individual rows
            String[] clipboardRows = clipboardContent.Split(sLineTerminator, StringSplitOptions.RemoveEmptyEntries);
            if (clipboardRows.Length <= 0)
            {
                return;
            }

            // split first clipboard row into columns
            String[] clipboardRow = clipboardRows[0].Split(sColumnTerminator);

            // the number of selected columns must equal the number of columns
            // within the first clipboard row
            var selectedColumnIndices = this.GetSelectedColumnIndices();
            if (clipboardRow.Count() != selectedColumnIndices.Count)
            {
                // the number of selected columns is different from the clipboard data
                // this is refelcted to the outside world by raising an event
                this.RaiseColumnsMismatchExceptionEvent();
                return;
            }

            int index = -1;
            object lastPastedItem = null;
            foreach (var rowIndex in selectedRowIndices)
            {
                index++;

                // pasting begins in the record with index rowIndex
                object item = this.AssociatedObject.Items.GetItemAt(rowIndex);
                if (item == null)
                {
                    continue;
                }

                lastPastedItem = item;

                // begin pasting again with the first row of the clipboard in case all rows has been pasted
                if (index >= clipboardRows.Count())
                {
                    index = 0;
                }
                clipboardRow = clipboardRows[index].Split(sColumnTerminator);

                int newColumnIndex = -1;
                foreach (var columnIndex in selectedColumnIndices)
                {
                    newColumnIndex++;

                    ColumnBase column = this.AssociatedObject.Columns.ElementAt(columnIndex);
                    String propertyName = DataGridHelper.GetPropertyName(column);
                    if (string.IsNullOrEmpty(propertyName) || column.ReadOnly)
                    {
                        continue;
                    }

                    string[] property = propertyName.Split(new char[] { '.' });
                    Type pastedType = item.GetType();
                    object getValue = item;
                    object obtainedValue = getValue;
                    PropertyInfo currentPropertyInfo = null;

                    foreach (string nestedProperty in property)
                    {
                        currentPropertyInfo = pastedType.GetProperty(nestedProperty);
                        if (currentPropertyInfo == null || getValue == null)
                        {
                            currentPropertyInfo = null;
                            break;
                        }
                        pastedType = currentPropertyInfo.PropertyType;
                        obtainedValue = getValue;
                        getValue = currentPropertyInfo.GetValue(getValue, null);
                    }

                    if (currentPropertyInfo == null || obtainedValue == null)
                    {
                        continue;
                    }

                    try
                    {
                        // trim the quotes
                        string value = StringUtils.TrimQuotes(clipboardRow[newColumnIndex]);
                       

                        // as a rule there will not be a converter for BitmapSource, however the converters could be specified for
                        // similar grid columns. Therefore the BitmapSource conversion does not performed.
                        object convertedValue = null;

                        // determine if there is a value converter for the column. If so it is used to determine the correct
                        // value to set. If no such converter exists, then the value is not converted.
                        IValueConverter converter = column.DisplayedValueConverter;
                        if (converter == null)
                        {
                            // convert to string
                            if (pastedType == typeof(string))
                            {
                                convertedValue = value;
                            }
                            // type could be bitmap source, which is currently not supported
                            else if (pastedType == typeof(BitmapSource))
                            {
                                continue;
                            }
                            // all other types
                            else if (pastedType.IsValueType)
                            {
                                Type targetType = Nullable.GetUnderlyingType(pastedType) ?? pastedType;
                                if (targetType != pastedType && string.IsNullOrEmpty(value))
                                {
                                    convertedValue = null;
                                }
                                else if (targetType.IsEnum)
                                {
                                    convertedValue = Enum.Parse(targetType, value);
                                }
                                else
                                {
                                    convertedValue = Convert.ChangeType(value, targetType, CultureInfo.CurrentUICulture);
                                }
                            }
                            else
                            {
                                // unsupported type stop here
                                continue;
                            }
                        }
                        else
                        {
                            // use the value converter from the grid
                            convertedValue = converter.ConvertBack(value,
                                                                   pastedType,
                                                                   column.DisplayedValueConverterParameter,
                                                                   column.DisplayedValueConverterCulture);

                            // conversion failed --- do not perform any value setting
                            if (convertedValue == null && !string.IsNullOrEmpty(value))
                            {
                                continue;
                            }
                        }

                        currentPropertyInfo.SetValue(obtainedValue, convertedValue, null);

                        // raise an event to notify the outside world about the changes
                        this.RaiseDataContextPropertyChangedEvent(new DataContextPropertyChangedSource(index, newColumnIndex, propertyName, item));
                    }
                    catch (Exception)
                    {
                        //we are catching here and not performing anything 
                        //because no acess to logger
                        //and throwing an exception here
                        //should not be the behavior since this will stop
                        //all pasting
                    }
                }
            }

            // bring last pasted item into view
            if (lastPastedItem != null)
            {
                this.AssociatedObject.BringItemIntoView(lastPastedItem);
            }
        }

        /// <summary>
        /// Gets the columns which are currently and partially selected
        /// </summary>
        /// <returns>The list of columns or an empty list</returns>
        private List<ColumnBase> GetSelectedColumns()
        {
            var selectedColumns = new List<ColumnBase>();
            var selectedColumnIndices = this.GetSelectedColumnIndices();
            foreach (var index in selectedColumnIndices)
            {
                ColumnBase column = AssociatedObject.Columns.ElementAt(index);
                if (column != null)
                {
                    selectedColumns.Add(column);
                }
            }
            return selectedColumns;
        }

        /// <summary>
        /// Gets the indices of all columns which are currently and partially selected
        /// </summary>
        /// <returns>The list of indices or an empty list</returns>
        private List<int> GetSelectedColumnIndices()
        {
            var selectedColumnIndices = new HashSet<int>();

            foreach (SelectionCellRange cellRange in this.AssociatedObject.SelectedCellRanges)
            {
                int start = Math.Min(cellRange.ColumnRange.StartIndex, cellRange.ColumnRange.EndIndex);
                int end = Math.Max(cellRange.ColumnRange.StartIndex, cellRange.ColumnRange.EndIndex);
                for (int columnIndex = start; columnIndex <= end; columnIndex++)
                {
                    selectedColumnIndices.Add(columnIndex);
                }
            }

            return selectedColumnIndices.OrderBy(index => index).ToList();
        }

        /// <summary>
        /// Gets the indices of all rows which are currently and partially selected
        /// </summary>
        /// <returns>The list of indices or an empty list</returns>
        private List<int> GetSelectedRowIndices()
        {
            var selectedRowIndices = new HashSet<int>();

            foreach (SelectionCellRange cellRange in this.AssociatedObject.SelectedCellRanges)
            {
                int start = Math.Min(cellRange.ItemRange.StartIndex, cellRange.ItemRange.EndIndex);
                int end = Math.Max(cellRange.ItemRange.StartIndex, cellRange.ItemRange.EndIndex);
                for (int rowIndex = start; rowIndex <= end; rowIndex++)
                {
                    selectedRowIndices.Add(rowIndex);
                }
            }

            return selectedRowIndices.OrderBy(index => index).ToList();
        }

        /// <summary>
        /// Raiser for changed events of the DataContext's properties
        /// </summary>
        /// <param name="originalSource">Source describing the changed property</param>
        private void RaiseDataContextPropertyChangedEvent(DataContextPropertyChangedSource originalSource)
        {
            RoutedEventArgs args = new RoutedEventArgs(DataGridHelper.PropertyChangedEvent, originalSource);
            this.AssociatedObject.RaiseEvent(args);
        }

        /// <summary>
        /// Raise the exception event resulting from a mismatch in columns between
        /// the clipboard content and the selected columns of the data grid
        /// </summary>
        private void RaiseColumnsMismatchExceptionEvent()
        {
            var exception = new DataGridPasteException(
                new RalsatraMessage(MessageKeys.DataGrid_SelectedColumnsDifferentFromPasteData, new object[0]));
            var args = new RoutedEventArgs(DataGridHelper.ExceptionEvent, exception);
            this.AssociatedObject.RaiseEvent(args);
        }
        #endregion
    }
}
