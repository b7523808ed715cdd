/*
 * Adds spreadsheet-style copy, cut, paste and delete of cell selections to an Xceed
 * DataGridControl, driven by keyboard shortcuts, the standard application commands and context
 * menu items that route to the grid. Copy runs the grid's own clipboard export, which is set to
 * tab-separated text without headers, then puts a line of acquisition names in front of the copied
 * text. Paste splits Unicode clipboard text into lines and tab-separated fields, matches fields to
 * the selected columns by position, repeats the lines over the selected rows, follows each
 * column's dotted property path by reflection and writes the converted value. Delete and cut reset
 * selected cells to their column default. Each written cell raises the routed
 * DataGridHelper.PropertyChangedEvent on the grid, and a column-count mismatch on paste raises
 * DataGridHelper.ExceptionEvent instead of throwing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Interactivity;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Export;
using System.Text;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Utils;
using System.Windows.Data;
using System.Globalization;
using System.Reflection;
using Dalsario.GeneExpressionPlugin.Common.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;
using static Dalsario.GeneExpressionPlugin.Common.Resources.Messages;
using Dalsario.GeneExpressionPlugin.Common.Resources;
using Dalsario.Infrastructure.Utility;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

namespace Dalsario.GeneExpressionPlugin.Common.Behaviors
{
    /// <summary>
    /// Attaches to a DataGridControl; IsCopyEnabled, IsPasteEnabled and IsDeletionEnabled gate the
    /// shortcuts, commands and menu items independently, and all three default to true.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("Behavior: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Example", ApprovedOn = "2016-02-10")]
    public class DataGridPasteBehavior : Behavior<DataGridControl>
    {
        #region Private constants
        /// <summary>
        /// Used both as the text qualifier of the grid's exporters and, through
        /// StringUtils.TrimQuotes, when reading pasted fields, so copy output and paste input share
        /// one format.
        /// </summary>
        private const Char QUOTE_CHARACTER = '"';
        private const Char TAB_CHARACTER = '\t';

        /// <summary>
        /// Splitting on both characters with empty entries removed handles "\r\n", "\n" and "\r"
        /// line ends alike, and also drops blank lines.
        /// </summary>
        private static readonly Char[] LINE_TERMINATORS = new Char[] { '\r', '\n' };
        private static readonly Char[] COLUMN_TERMINATORS = new Char[] { TAB_CHARACTER };
        #endregion Private constants

        /// <summary>
        /// True only while CopyDataToClipboard runs the grid's own Copy; CopyCommandCanExecute then
        /// reports false so the nested command does not re-enter CopyCommandExecuted.
        /// </summary>
        private Boolean isCopyInProgress;

        #region Public static variables
        public static readonly DependencyProperty IsCopyEnabledProperty = DependencyProperty.Register("IsCopyEnabled", typeof(Boolean), typeof(DataGridPasteBehavior), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty IsPasteEnabledProperty = DependencyProperty.Register("IsPasteEnabled", typeof(Boolean), typeof(DataGridPasteBehavior), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty IsDeletionEnabledProperty = DependencyProperty.Register("IsDeletionEnabled", typeof(Boolean), typeof(DataGridPasteBehavior), new FrameworkPropertyMetadata(true));
        #endregion Public static variables

        #region Path methods
        /// <summary>
        /// Exporters and the context menu are set up before the command bindings and handlers, so
        /// the first copy and right-click already use them. Cut shares DeleteCommandCanExecute, so
        /// it is enabled under the same conditions as Delete.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            this.ConfigureClipboardExporters();
            this.ConfigureContextMenu(this.AssociatedObject);

            this.AssociatedObject.CommandBindings.Add(new CommandBinding(ApplicationCommands.Copy,
                                                                         this.CopyCommandExecuted,
                                                                         this.CopyCommandCanExecute));
            this.AssociatedObject.CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste,
                                                                         this.PasteCommandExecuted,
                                                                         this.PasteCommandCanExecute));
            this.AssociatedObject.CommandBindings.Add(new CommandBinding(ApplicationCommands.Delete,
                                                                         this.DeleteCommandExeucted,
                                                                         this.DeleteCommandCanExecute));
            this.AssociatedObject.CommandBindings.Add(new CommandBinding(ApplicationCommands.Cut,
                                                                         this.CutCommandExecuted,
                                                                         this.DeleteCommandCanExecute));

            this.AssociatedObject.PreviewKeyDown        += this.AssociatedObject_PreviewKeyDown;
            this.AssociatedObject.PreviewMouseDown      += this.AssociatedObject_PreviewMouseDown;
            this.AssociatedObject.PreviewMouseRightButtonUp += this.AssociatedObject_PreviewMouseRightButtonUp;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            this.AssociatedObject.PreviewKeyDown    -= this.AssociatedObject_PreviewKeyDown;
            this.AssociatedObject.PreviewMouseDown  -= this.AssociatedObject_PreviewMouseDown;
            this.AssociatedObject.PreviewMouseRightButtonUp -= this.AssociatedObject_PreviewMouseRightButtonUp;
        }
  

        private void AssociatedObject_PreviewKeyDown(Object sender, KeyEventArgs e)
        {
            // Ctrl+C and Ctrl+Insert copy; Ctrl+V and Shift+Insert paste. Ctrl+Shift+Insert
            // matches the first test and therefore copies. When the matching feature is disabled,
            // Handled stays false and the key continues to the grid.
            if (e.Key == Key.C && (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control ||
                e.Key == Key.Insert && (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                if (this.IsCopyEnabled)
                {
                    this.CopyDataToClipboard();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.V && (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control ||
                     e.Key == Key.Insert && (e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                if (this.IsPasteEnabled)
                {
                    this.PasteDataFromClipboard();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Delete && !this.AssociatedObject.IsBeingEdited)
            {
                if (this.IsDeletionEnabled)
                {
                    this.ResetSelectedCells();
                }

                // Handled is set even when deletion is disabled, so Delete outside edit mode stops
                // here; while a cell is being edited the key is not taken and reaches the editor.
                e.Handled = true;
            }
        }

        private void AssociatedObject_PreviewMouseDown(Object sender, MouseButtonEventArgs e)
        {
            // Mouse presses can change the selection, so the command manager is asked to requery
            // CanExecute and the menu items reflect the new selection.
            this.ReevaluateCommandsCanExecute();
        }

        private void AssociatedObject_PreviewMouseRightButtonUp(Object sender, MouseButtonEventArgs e)
        {
            List<ColumnBase> selectedColumns    = this.GetSelectedColumns();

            // The menu opens only for a selection spanning more than one column, where at least
            // one column is writable and at least one has a bound property path. A single selected
            // column falls through and hides the menu.
            if (selectedColumns.Count() > 1 && 
                !selectedColumns.All(x => x.ReadOnly) && 
                !selectedColumns.All(column => string.IsNullOrEmpty(DataGridHelper.GetPropertyName(column))))
            {
                this.AssociatedObject.ContextMenu.Visibility = Visibility.Visible;

                this.AssociatedObject.ContextMenu.IsOpen = true;

                e.Handled = true;
                return;
            }

            // Collapsing as well as closing keeps the menu from appearing when the right-click is
            // not marked handled.
            this.AssociatedObject.ContextMenu.Visibility = Visibility.Collapsed;

            this.AssociatedObject.ContextMenu.IsOpen = false;
        }
        #endregion Path methods

        #region Private methods
        /// <summary>
        /// Headers are turned off on every registered exporter so copied text holds only cell
        /// values, matching paste, which treats every line as data.
        /// </summary>
        private void ConfigureClipboardExporters()
        {
            foreach (ClipboardExporterBase exporter in this.AssociatedObject.ClipboardExporters.Values)
            {
                exporter.IncludeColumnHeaders = false;
            }

            // The Unicode and plain-text exporters get a quote qualifier and tab separator so
            // copied text splits on COLUMN_TERMINATORS when pasted back; each one is skipped if it
            // is not the expected exporter type.
            var uriExporter = this.AssociatedObject.ClipboardExporters[DataFormats.UnicodeText] as UnicodeCsvClipboardExporter;
            if (uriExporter != null)
            {
                uriExporter.FormatSettings.TextQualifier = DataGridPasteBehavior.QUOTE_CHARACTER;
                uriExporter.FormatSettings.Separator = DataGridPasteBehavior.TAB_CHARACTER;
                this.AssociatedObject.ClipboardExporters[DataFormats.UnicodeText] = uriExporter;
            }

            var textExporter = this.AssociatedObject.ClipboardExporters[DataFormats.Text] as CsvClipboardExporter;
            if (textExporter != null)
            {
                textExporter.FormatSettings.TextQualifier = DataGridPasteBehavior.QUOTE_CHARACTER;
                textExporter.FormatSettings.Separator = DataGridPasteBehavior.TAB_CHARACTER;
                this.AssociatedObject.ClipboardExporters[DataFormats.Text] = textExporter;
            }
        }

        /// <summary>
        /// Return set of Line Terminators
        /// This is being used to read the pasted data.
        /// </summary>
        public static char[] LineTerminators()
        {
            // A clone is returned so callers cannot change the shared array the paste parser
            // splits with.
            return (char[])LINE_TERMINATORS.Clone();
        }
        /// <summary>
        /// Return set of Column Terminators
        /// This is being used to read the pasted data.
        /// </summary>
        public static char[] ColumnTerminators()
        {
            return (char[])COLUMN_TERMINATORS.Clone();
        }

        /// <summary>
        /// Menu items are added after a separator when the grid already has a context menu,
        /// otherwise a new menu is created; order is Cut, Delete, Copy, Paste.
        /// </summary>
        private void ConfigureContextMenu(FrameworkElement uiElement)
        {
            MenuItem[] items = new MenuItem[] 
            {
                this.CreateCutMenuItem(),
                this.CreateDeleteMenuItem(),
                this.CreateCopyMenuItem(), 
                this.CreatePasteMenuItem()
            };

            if (uiElement.ContextMenu == null)
            {
                ContextMenu contextMenu  = new ContextMenu();
                foreach (MenuItem item in items)
                {
                    // CommandTarget points the command at the grid so it reaches this behavior's
                    // bindings rather than the focused element.
                    item.CommandTarget = this.AssociatedObject;
                    contextMenu.Items.Add(item);
                }
                uiElement.ContextMenu = contextMenu;
            }
            else
            {
                uiElement.ContextMenu.Items.Add(new Separator());

                foreach (MenuItem item in items)
                {
                    item.CommandTarget = this.AssociatedObject;
                    uiElement.ContextMenu.Items.Add(item);
                }
            }
        }

        private MenuItem CreateCutMenuItem()
        {
            MenuItem cutMenuItem                = new MenuItem();
            cutMenuItem.Command                 = ApplicationCommands.Cut;
            cutMenuItem.Header                  = Labels.ApplicationCommands_Cut;

            return cutMenuItem;
        }

        private MenuItem CreateDeleteMenuItem()
        {
            MenuItem deleteMenuItem             = new MenuItem();
            deleteMenuItem.Command              = ApplicationCommands.Delete;
            deleteMenuItem.Header               = Labels.ApplicationCommands_Delete;

            return deleteMenuItem;
        }

        private MenuItem CreateCopyMenuItem()
        {
            MenuItem copyMenuItem               = new MenuItem();
            copyMenuItem.Command                = ApplicationCommands.Copy;
            copyMenuItem.Header                 = Labels.ApplicationCommands_Copy;

            return copyMenuItem;
        }

        private MenuItem CreatePasteMenuItem()
        {
            MenuItem pasteMenuItem              = new MenuItem();
            pasteMenuItem.Command               = ApplicationCommands.Paste;
            pasteMenuItem.Header                = Labels.ApplicationCommands_Paste;

            return pasteMenuItem;
        }

        #region Command handlers
        private void CopyCommandExecuted(Object sender, ExecutedRoutedEventArgs e)
        {
            this.CopyDataToClipboard();
        }
        private void CopyCommandCanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            // Copy needs at least one selected column. While this behavior runs the grid's copy,
            // the command is left to the grid.
            e.CanExecute = (!this.isCopyInProgress && this.IsCopyEnabled && this.GetSelectedColumnIndices().Any());
        }

        private void CutCommandExecuted(Object sender, ExecutedRoutedEventArgs e)
        {
            // Running Copy through the command reaches CopyCommandExecuted, so cut copies the same
            // text, acquisition header included, before the cells are reset.
            ApplicationCommands.Copy.Execute(null, this.AssociatedObject);
            if (this.IsDeletionEnabled)
            {
                this.ResetSelectedCells();
            }
        }

        /// <summary>
        /// Enabled when at least one column is selected and not every selected column is read-only;
        /// shared by Delete and Cut.
        /// </summary>
        private void DeleteCommandCanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (!this.IsDeletionEnabled)
            {
                e.CanExecute = false;
                return;
            }

            List<ColumnBase> selectedColumns    = this.GetSelectedColumns();

            e.CanExecute = (selectedColumns.Any() &&
                            !selectedColumns.All(x => x.ReadOnly));
        }
        private void DeleteCommandExeucted(Object sender, ExecutedRoutedEventArgs e)
        {
            if (this.IsDeletionEnabled)
            {
                this.ResetSelectedCells();
            }
        }

        private void PasteCommandCanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (!this.IsPasteEnabled)
            {
                e.CanExecute = false;
                return;
            }

            List<ColumnBase> selectedColumns    = this.GetSelectedColumns();

            // Requires text on the clipboard and a selection with at least one writable column;
            // the column count is checked later, when the paste runs.
            e.CanExecute = (Clipboard.ContainsText() && 
                            selectedColumns.Any() &&
                            !selectedColumns.All(x => x.ReadOnly));
        }

        private void PasteCommandExecuted(Object sender, ExecutedRoutedEventArgs e)
        {
            this.PasteDataFromClipboard();
        }

        private void ReevaluateCommandsCanExecute()
        {
            CommandManager.InvalidateRequerySuggested();
        }
        #endregion Command handlers

        #region Ambient Property Changed Handler
        public Boolean IsCopyEnabled
        {
            get { return (Boolean)this.GetValue(DataGridPasteBehavior.IsCopyEnabledProperty); }
            set { this.SetValue(DataGridPasteBehavior.IsCopyEnabledProperty, value); }
        }
        public Boolean IsPasteEnabled
        {
            get { return (Boolean)this.GetValue(DataGridPasteBehavior.IsPasteEnabledProperty); }
            set { this.SetValue(DataGridPasteBehavior.IsPasteEnabledProperty, value); }
        }
        public Boolean IsDeletionEnabled
        {
            get { return (Boolean)this.GetValue(DataGridPasteBehavior.IsDeletionEnabledProperty); }
            set { this.SetValue(DataGridPasteBehavior.IsDeletionEnabledProperty, value); }
        }
        #endregion Ambient Property Changed Handler

        #region Paste methods
        /// <summary>
        /// Copies the selected cells of the DataGrid into the Clipboard in a tab delimited format
        /// and prepends a line with the acquisition names of the selected columns.
        /// </summary>
        private void CopyDataToClipboard()
        {
          this.isCopyInProgress = true;
          try
          {
              // The grid's copy fills the clipboard through the exporters configured in
              // ConfigureClipboardExporters; isCopyInProgress is cleared in finally so a failing
              // copy leaves the command usable.
              ApplicationCommands.Copy.Execute(null, this.AssociatedObject);
          }
          finally
          {
              this.isCopyInProgress = false;
          }
            
          IDataObject cd = Clipboard.GetDataObject();
          if (cd == null)
          {
              return;
          }
          // The header is built on top of the Unicode text the exporter just wrote; nothing more
          // happens if that text is missing or empty.
          string clipboardData              = (String)cd.GetData(DataFormats.UnicodeText);
          if (String.IsNullOrEmpty(clipboardData))
          {
              return;
          }

          var selectedColumns               = this.GetSelectedColumns();
          var columnsData                   = new StringBuilder();
          if (selectedColumns.Any())
          {
              bool hasAcquistion            = false;
              MergedColumn currentAcquisitionColumn
                                            = null;
            
              // The header line gets one entry per selected column. A run name is written only
              // where the parent acquisition column differs from the previous column's parent, so
              // a run spanning several columns is named once above its first column. For example,
              // columns under Run1, Run1, Run2 give "Run1<tab><tab>Run2". Entries are separated
              // by tabs.
              foreach (ColumnBase selectedColumn in selectedColumns)
              {
                  // Columns that do not sit under an AcquisitionColumn get an empty entry. Because
                  // currentAcquisitionColumn takes every parent, such a column also resets the
                  // run: columns under Run1, no parent, Run1 give "Run1<tab><tab>Run1".
                  AcquisitionColumn acquisitionColumn = selectedColumn.ParentMergedColumn as AcquisitionColumn;
                  if (acquisitionColumn != null && 
                      !acquisitionColumn.Equals(currentAcquisitionColumn))
                  {
                    hasAcquistion               = true;
                    columnsData.Append(acquisitionColumn.Acquisition.Name);
                    columnsData.Append(DataGridPasteBehavior.TAB_CHARACTER); 
                  }
                  else
                  {
                      columnsData.Append(String.Empty);
                      columnsData.Append(DataGridPasteBehavior.TAB_CHARACTER); 

                  }

                  currentAcquisitionColumn  = selectedColumn.ParentMergedColumn;
              }
              // Removes the trailing tab; at least one column was appended, so the length is at
              // least 1. "Run1\t\tRun2\t" becomes "Run1\t\tRun2".
              columnsData.Length            = columnsData.Length - 1;

              // The clipboard is replaced only when some column belongs to an acquisition;
              // otherwise the grid's copy stays as it was.
              if (hasAcquistion)
              {
                  columnsData.Append(Environment.NewLine);
                  columnsData.Append(clipboardData);
                  Clipboard.SetText(columnsData.ToString());
              }
              
          }
        }

        /// <summary>
        /// Resets all the selected cells in the DataGrid to the default value of their column.
        /// </summary>
        private void ResetSelectedCells()
        {
            // An open edit is cancelled first so the editor's uncommitted value is discarded
            // before the cells are reset.
            if (this.AssociatedObject.IsBeingEdited)
            {
                this.AssociatedObject.CancelEdit();
            }

            // The selected row set times the selected column set can contain unselected cells when
            // several ranges exist. Ranges rows 0-1 in column 0 and row 3 in column 2 give rows
            // {0,1,3} and columns {0,2}, but only (0,0), (1,0) and (3,2) pass the Contains check.
            List<Int32> columnIndices                               
                                                = this.GetSelectedColumnIndices();            
            List<Int32> rowIndices              = this.GetSelectedRowIndices();
            // Every selected row is combined with every selected column, and only the pairs that
            // lie inside a selected range are reset.
            foreach (Int32 rowIndex in rowIndices)
            {
                Object itemsSource              = this.AssociatedObject.Items.GetItemAt(rowIndex);
                if (itemsSource == null)
                {
                    continue;
                }

                foreach (Int32 columnIndex in columnIndices)
                {
                    ColumnBase column           = this.AssociatedObject.Columns.ElementAt(columnIndex);
                    if (column == null || !this.AssociatedObject.SelectedCellRanges.Contains(rowIndex, columnIndex))
                    {
                        continue;
                    }

                    // Columns without a bound property path, or read-only ones, are left
                    // untouched.
                    String propertyBinding      = DataGridHelper.GetPropertyName(column);
                    if (String.IsNullOrWhiteSpace(propertyBinding) || column.ReadOnly)
                    {
                        continue;
                    }

                    object value                = DataGridHelper.GetDefaultValue(column);
 
                    // A path like "A.B" is resolved one segment at a time: A on the row item's
                    // type, then B on A's property type. At the end propertyOwner holds the object
                    // that owns the last property and pasteItemSourceType is that property's type.
                    // An unknown segment leaves propertyInfo null, and a null intermediate value
                    // leaves propertyOwner null; both skip the cell.
                    String[] bindingProperties  = propertyBinding.Split('.');
                    Type pasteItemSourceType    = itemsSource.GetType();
                    Object tempSource           = itemsSource;
                    Object propertyOwner        = tempSource;
                    PropertyInfo propertyInfo   = null;
                    foreach (String bindingProperty in bindingProperties)
                    {
                        propertyInfo            = pasteItemSourceType.GetProperty(bindingProperty);
                        if (propertyInfo == null)
                        {
                            break;
                        }

                        pasteItemSourceType     = propertyInfo.PropertyType;
                        propertyOwner           = tempSource;
                        tempSource              = propertyOwner == null ? null : propertyInfo.GetValue(propertyOwner, null);
                    }

                    if (propertyInfo != null && 
                        propertyOwner != null)
                    {
                        try
                        {
                            // A null default for a string property is written as String.Empty.
                            if (pasteItemSourceType == typeof(String) && value == null)
                            {
                                value           = String.Empty;
                            }

                            propertyInfo.SetValue(propertyOwner, value, null);
                            // The event carries the grid row and column index, the path and the
                            // row item so listeners can react to the change.
                            this.RaiseDataContextPropertyChangedEvent(new DataContextPropertyChangedSource(rowIndex, columnIndex, propertyBinding, itemsSource));
                        }
                        catch (Exception)
                        {
                            /*  The exception is known and follows:
                             *   If Range: Conversion error between bound property and WPF TextBox.
                             *   If Collection:  Value for the variable could not be converted to the type of the target.
                             *   
                             *  In both cases it should not be handled since it's caused when the Behavior Pastes data from
                             *  the clipboard into a DataRow which contains or does not contain value for the variable.
                             *  
                             *  Example: Copy Data into a GENORMALIZATION field for a TARGET variable from another acquisition
                             *  that does not contain a match for that variable. The Acquisition ID for the variable shouldn't
                             *  be changed and remain null.
                             *  
                             */
                        }
                    }
                }
            }
        }

        private void PasteDataFromClipboard()
        {
            // An open edit is cancelled before writing so the editor does not hold a stale value
            // over the pasted one.
            if (this.AssociatedObject.IsBeingEdited)
            {
                this.AssociatedObject.CancelEdit();
            }

            IDataObject clipboardDataObject = Clipboard.GetDataObject();
            if (clipboardDataObject == null)
            {
                return;
            }
            String clipboardData            = (String)clipboardDataObject.GetData(DataFormats.UnicodeText);
            if (String.IsNullOrEmpty(clipboardData))
            {
                return;
            }

            List<Int32> rowIndices          = this.GetSelectedRowIndices();
            // Without a selected row there is nowhere to paste and nothing happens.
            if (!rowIndices.Any())
            {
                return;
            }

            String[] clipboardLines         = clipboardData.Split(DataGridPasteBehavior.LINE_TERMINATORS,
                                                                  StringSplitOptions.RemoveEmptyEntries);            
            if (clipboardLines.Length <= 0)
            {
                return;
            }

            // Only the first clipboard line is checked against the number of selected columns. A
            // line with three fields and two selected columns raises the mismatch event and pastes
            // nothing.
            String[] firstClipboardLine     = clipboardLines[0].Split(DataGridPasteBehavior.COLUMN_TERMINATORS);
            List<Int32> columnOrdinals      = this.GetSelectedColumnIndices();

            if (firstClipboardLine.Count()  != columnOrdinals.Count)
            {
                this.RaiseColumnsMismatchExceptionEvent();

                return;
            }

            Int32 clipboardLineCount        = -1;

            Object firstPastedItemSource    = null;
            foreach (Int32 rowIndex in rowIndices)
            {
                // The counter advances for every selected row, including rows whose item is null,
                // so a skipped row still uses up a clipboard line.
                clipboardLineCount          = clipboardLineCount + 1;

                Object itemsSource          = this.AssociatedObject.Items.GetItemAt(rowIndex);
                if (itemsSource == null)
                {
                    continue;
                }

                // this value is overwritten for every pasted row. It will remain
                // with the value of the last pasted row.
                firstPastedItemSource       = itemsSource;

                if (clipboardLineCount >= clipboardLines.Count())
                {
                    clipboardLineCount      = 0;
                }
                
                // Every selected row is written in every selected column, without the per-cell
                // SelectedCellRanges check that ResetSelectedCells makes.
                String[] pasteDataItems     = clipboardLines[clipboardLineCount].Split(DataGridPasteBehavior.COLUMN_TERMINATORS);
                Int32 pasteDataItemCount    = -1;

                foreach (Int32 columnOrdinal in columnOrdinals)
                {
                    // The field index is advanced before the read-only and path checks, so field n
                    // always goes to the nth selected column even when earlier columns are
                    // skipped.
                    pasteDataItemCount      = pasteDataItemCount + 1;
   
                    ColumnBase column       = this.AssociatedObject.Columns.ElementAt(columnOrdinal);

                    String propertyBinding  = DataGridHelper.GetPropertyName(column);
                    if (String.IsNullOrEmpty(propertyBinding) || column.ReadOnly)
                    {
                        continue;
                    }

                    String[] bindingProperties
                                            = propertyBinding.Split('.');
                    Type pasteItemSourceType= itemsSource.GetType();
                    Object tempSource       = itemsSource;
                    Object propertyOwner    = tempSource;
                    PropertyInfo propertyInfo
                                            = null;
                    foreach (String bindingProperty in bindingProperties)
                    {
                        propertyInfo        = pasteItemSourceType.GetProperty(bindingProperty);
                        if (propertyInfo == null)
                        {
                            break;
                        }

                        pasteItemSourceType = propertyInfo.PropertyType;
                        propertyOwner       = tempSource;
                        tempSource          = propertyOwner == null ? null : propertyInfo.GetValue(propertyOwner, null);
                    }

                    if (propertyInfo != null && 
                        propertyOwner != null)
                    {
                        try
                        {
                            String rawPasteItem
                                            = StringUtils.TrimQuotes(pasteDataItems[pasteDataItemCount]);

                            Object pasteItem= null; 
                            IValueConverter pasteConverter = column.DisplayedValueConverter;
                            //if no converter is specified then treat it as String value. 
                            if (pasteConverter == null)
                            {
                                // Without a converter, strings are written as given, nullable
                                // chars and reference types other than string are skipped, and
                                // value types are parsed.
                                if (pasteItemSourceType == typeof(String))
                                {
                                    pasteItem   = rawPasteItem;
                                }
                                else if (pasteItemSourceType == typeof(Nullable<Char>))
                                {
                                    //Cannot paste the value because it can only consume one single character.
                                    continue;
                                }
                                else if (pasteItemSourceType.IsValueType)
                                {
                                    // Nullable value types are parsed as their underlying type.
                                    // Enums parse by name, ignoring case; other types use
                                    // Convert.ChangeType with the UI culture, so "3,5" becomes 3.5
                                    // under a culture with a comma decimal separator. An empty
                                    // field throws, and the catch leaves the cell unchanged.
                                    Type targetType = Nullable.GetUnderlyingType(pasteItemSourceType) ?? pasteItemSourceType;
                                    pasteItem   = targetType.IsEnum
                                                    ? Enum.Parse(targetType, rawPasteItem, true)
                                                    : Convert.ChangeType(rawPasteItem, targetType, CultureInfo.CurrentUICulture);
                                }
                                else
                                {
                                    //rows Header values gets paste onto the grid because of the mismatch.
                                    continue;
                                }     
                            }
                            else
                            {
                                // With a converter, the column's own parameter and culture turn
                                // the text back into the property type.
                                pasteItem   = pasteConverter.ConvertBack(rawPasteItem, 
                                                                     pasteItemSourceType, 
                                                                     column.DisplayedValueConverterParameter, 
                                                                     column.DisplayedValueConverterCulture);

                                // A null result from non-empty text is skipped, while a null from
                                // empty text is written, which clears the cell.
                                if (pasteItem == null && !string.IsNullOrEmpty(rawPasteItem))
                                {
                                    //Cannot paste the string.
                                    continue;
                                }
                            }

                            propertyInfo.SetValue(propertyOwner, pasteItem, null);
                            // The indices passed are the clipboard line and field position of the
                            // value, not the grid row and column index that ResetSelectedCells
                            // passes.
                            this.RaiseDataContextPropertyChangedEvent(new DataContextPropertyChangedSource(clipboardLineCount, pasteDataItemCount, propertyBinding, itemsSource));
                        }
                        catch (Exception)
                        {
                            /*  The exception is known and follows:
                             *   If Range: Conversion error between bound property and WPF TextBox.
                             *   If Collection:  Value for the variable could not be converted to the type of the target.
                             *   
                             *  In both cases it should not be handled since it's caused when the Behavior Pastes data from
                             *  the clipboard into a DataRow which contains or does not contain value for the variable.
                             *  
                             *  Example: Copy Data into a GENORMALIZATION field for a TARGET variable from another acquisition
                             *  that does not contain a match for that variable. The Acquisition ID for the variable shouldn't
                             *  be changed and remain null.
                             *  
                             */
                        }
                    }
                }
            }

            // bring the last pasted item into view.
            if (firstPastedItemSource != null)
            {
                this.AssociatedObject.BringItemIntoView(firstPastedItemSource);
            }
        }

        /// <summary>
        /// Maps the selected column indices through Columns.ElementAt, keeping ascending index
        /// order and dropping null entries.
        /// </summary>
        private List<ColumnBase> GetSelectedColumns()
        {
            List<ColumnBase> selectedColumns    = new List<ColumnBase>();
            List<Int32> selectedColumnIndices   = this.GetSelectedColumnIndices();

            foreach (Int32 columnIndex in selectedColumnIndices)
            {
                ColumnBase column               = this.AssociatedObject.Columns.ElementAt(columnIndex);
                if (column != null)
                {
                    selectedColumns.Add(column);
                }
            }

            return selectedColumns;
        }

        /// <summary>
        /// Retrieves a list of all the indices for all columns which have at least one cell selected.
        /// </summary>
        /// <returns></returns>
        private List<Int32> GetSelectedColumnIndices()
        {
            // A range may run in either direction, so its ends are ordered before the loop. Ranges
            // 3..1 and 2..4 give [1, 2, 3, 4]; the set removes overlaps and the sort gives the
            // order that paste fields are matched against. No selection gives an empty list.
            HashSet<Int32> columnIndices        = new HashSet<Int32>();

            foreach (SelectionCellRange cellRange in this.AssociatedObject.SelectedCellRanges)
            {
                Int32 minColumnIndex            = Math.Min(cellRange.ColumnRange.StartIndex, cellRange.ColumnRange.EndIndex);
                Int32 maxColumnIndex            = Math.Max(cellRange.ColumnRange.StartIndex, cellRange.ColumnRange.EndIndex);

                for (Int32 columnIndex = minColumnIndex; columnIndex <= maxColumnIndex; columnIndex++)
                {
                    columnIndices.Add(columnIndex);
                }
            }

            return columnIndices.OrderBy(index => index).ToList();
        }

        /// <summary>
        /// Retrieves a list of all the indices for all rows which have at least one cell selected.
        /// </summary>
        /// <returns></returns>
        private List<Int32> GetSelectedRowIndices()
        {
            // Works as GetSelectedColumnIndices does, over each range's item indices, giving the
            // ascending row order that clipboard lines are handed out in.
            HashSet<Int32> rowIndices           = new HashSet<Int32>();
            foreach (SelectionCellRange cellRange in this.AssociatedObject.SelectedCellRanges)
            {
                Int32 minRowIndex               = Math.Min(cellRange.ItemRange.StartIndex, cellRange.ItemRange.EndIndex);
                Int32 maxRowIndex               = Math.Max(cellRange.ItemRange.StartIndex, cellRange.ItemRange.EndIndex);

                for (Int32 rowIndex = minRowIndex; rowIndex <= maxRowIndex; rowIndex++)
                {
                    rowIndices.Add(rowIndex);
                }
            }

            return rowIndices.OrderBy(index => index).ToList();
        }

        private void RaiseDataContextPropertyChangedEvent(DataContextPropertyChangedSource originalSource)
        {
            // The DataContextPropertyChangedSource instance is passed as the event source and
            // raised on the grid, so handlers further up the tree can read it.
            RoutedEventArgs args                = new RoutedEventArgs(DataGridHelper.PropertyChangedEvent, originalSource);
            this.AssociatedObject.RaiseEvent(args);
        }

        private void RaiseColumnsMismatchExceptionEvent()
        {
            // The mismatch is raised as a routed event carrying the exception rather than thrown,
            // so paste only returns and a handler on the grid decides how to report it.
            DataGridPasteException exception    = new DataGridPasteException(new RalsatraMessage(MessageKeys.DataGrid_SelectedColumnsDifferentFromPasteData));
            RoutedEventArgs eventArguments      = new RoutedEventArgs(DataGridHelper.ExceptionEvent, exception);
                            
            this.AssociatedObject.RaiseEvent(eventArguments);
        }
        #endregion Paste methods
        #endregion Private methods
    }
}
