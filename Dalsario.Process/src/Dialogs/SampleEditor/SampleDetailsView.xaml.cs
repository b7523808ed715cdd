/*
 * Builds and maintains the sample editor's tube grid. On load it queues a table build that removes
 * old generated columns, groups the grid's XAML-defined columns under one merged header, and adds
 * four columns (auto gain, target, concentration, unit) under their own merged header for each
 * cycling acquisition. Selection changes copy the selected rows into the view model's
 * SelectedTubeDetails and attach right-click handlers to those rows' cells, which _handledCells
 * tracks so the next selection change can detach them. Context menu handlers clear each menu and
 * refill it from view model collections, followed by a shared cut/delete/copy/paste block.
 * Unloading detaches the items source and shows the waiting animation again, which the next table
 * build hides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.Theme.Controls;
using Dalsario.Infrastructure.Converter;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.Infrastructure.Extensions;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.Process.Behaviors;
using Dalsario.Process.Converters;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Views;
using Binding = System.Windows.Data.Binding;
using ContextMenu = System.Windows.Controls.ContextMenu;
using Label = Dalsario.Process.Resources.Labels;
using MenuItem = System.Windows.Controls.MenuItem;
using Separator = System.Windows.Controls.Separator;
using TextBox = System.Windows.Controls.TextBox;
using ToolTip = System.Windows.Controls.ToolTip;

namespace Dalsario.Process.Dialogs.SampleEditor
{
    /// <summary>
    /// This class implements the ISampleDetailsView interface which is necessary for the exchangability.
    /// The view is defined in the xaml part. Only logic necessary for the xaml control is located here.
    /// This view has displays the sample editor. 
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC see JIRA task DALSARIO-2961.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed")]
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Miller", ApprovedOn = "2016-02-10")]
    public partial class SampleDetailsView : ISampleDetailsView
    {
        /// <summary>
        /// Number of columns declared in XAML, read in the constructor before any acquisition
        /// column exists; every column at or above this index counts as generated and is removed
        /// when the table is rebuilt.
        /// </summary>
        private readonly int _numberOfFixedColumns;

        /// <summary>
        /// Cells that currently have OnMouseRightButtonUp attached; AddHandlingOfMouseRightButtonUp
        /// fills it and RemoveHandlingOfMouseRightButtonUp empties it, so handlers from an earlier
        /// selection can be detached later.
        /// </summary>
        private readonly List<Cell> _handledCells;

        /// <summary>
        /// Assigned in the Loaded handler and null before that; several handlers check it for null
        /// and return early.
        /// </summary>
        private SampleDetailsViewModel _sampleDetailsViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleDetailsView" /> class.
        /// </summary>
        public SampleDetailsView()
        {
            // InitializeComponent must run first so that TubesDataGrid exists and already holds
            // its XAML columns when they are counted below.
            InitializeComponent();
            _handledCells = new List<Cell>();
            // For example, if XAML defines 6 columns, generated acquisition columns always start
            // at index 6.
            _numberOfFixedColumns = TubesDataGrid.Columns.Count;
        }

        /// <summary>
        /// Recreates the acquisition columns.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ConcentrationUnit", Justification = "ConcentrationUnit it is property name.")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", Justification = "DALSARIO-3245", MessageId = "AcquisitionInformations")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "DALSARIO-3245", MessageId = "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "RC see JIRA task DALSARIO-2961.")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ConcentrationUnitName", Justification = "ConcentrationUnitName it is property name.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC see JIRA task DALSARIO-2961.")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "SelectedForAutoGain", Justification = "DALSARIO-3245")]
        private void CreateAcquisitionTableColumns()
        {
            // Tears down the previous merged header before rebuilding; only index 0 is inspected
            // because this method adds exactly one merged header per build.
            if (TubesDataGrid.MergedHeaders.Count > 0)
            {
                // remove all child columns, otherwise the grid will crash with an NullReferenceException
                foreach (ColumnBase columnBase in TubesDataGrid.MergedHeaders[0].MergedColumns)
                {
                    // Only MergedColumn entries hold child columns, so other entries are skipped.
                    MergedColumn mergedColumn = columnBase as MergedColumn;
                    if (mergedColumn != null)
                    {
                        mergedColumn.ChildColumns.Clear();
                    }
                }

                // The header is added again further down only when acquisitions exist.
                TubesDataGrid.MergedHeaders.Clear();
            }

            // Local reference to the live column collection; removals and additions through it
            // change the grid directly.
            ColumnCollection columns = this.TubesDataGrid.Columns;
            // With no acquisitions, only the generated columns are dropped and no merged header is
            // added, so the grid shows just the fixed columns without grouping.
            if (_sampleDetailsViewModel.NumberOfAcquisitions == 0)
            {
                // remove all columns
                while (columns.Count > _numberOfFixedColumns)
                {
                    // Removing from the end keeps lower indices stable; with 6 fixed and 14 total
                    // columns this loop removes 8.
                    columns.RemoveAt(columns.Count - 1);
                }

                // no acquisition data
                return;
            }

            // Reached only when there is at least one acquisition, so an empty run leaves
            // MergedHeaders empty.
            this.TubesDataGrid.MergedHeaders.Add(new MergedHeader());

            // Every merged column below, the fixed group and each acquisition group, is added to
            // this single header.
            MergedHeader header = this.TubesDataGrid.MergedHeaders[0];

            // prepare template for merged header of the fixed columns
            DataTemplate mergedCellTemplate = this.FindResource(Consts.ColumnMergedCellTemplate) as DataTemplate;

            // prepare template for column header
            DataTemplate titleTemplate = this.FindResource(Consts.DataGridColumnTitleTemplateKey) as DataTemplate;

            // prepare template for individual cell acquisition auto gain
            DataTemplate autoGainCellContentTemplate = this.FindResource(Consts.DataGridColumnAutoGainCellContentTemplateKey) as DataTemplate;

            // Prepare template for individual cell acquisition target
            DataTemplate targetCellContentTemplate = this.FindResource(Consts.DataGridColumnTargetCellContentTemplateKey) as DataTemplate;

            // Prepare template for individual cell concentration unit
            DataTemplate unitCellContentTemplate = this.FindResource(Consts.ColumnUnitDataTemplateKey) as DataTemplate;

            // Prepare template for editing a concentration cell
            DataTemplate concentrationEditTemplate = this.FindResource(Consts.DataGridConcentrationDataTemplateKey) as DataTemplate;

            // remove old acquisition columns
            while (columns.Count > _numberOfFixedColumns)
            {
                // The same removal as above, needed here because the earlier loop only runs in the
                // no-acquisition case.
                columns.RemoveAt(columns.Count - 1);
            }

            // merge the fixed columns under one header
            MergedColumn fixedColumns = new MergedColumn
                                            {
                                                Title = Consts.FixedColumnsTitle,
                                                FieldName = Consts.FixedColumnsFieldName,
                                                TitleTemplate = mergedCellTemplate
                                            };
            // After the removal, the collection holds only the fixed columns, so all of them
            // become children of the fixed merged column.
            foreach (ColumnBase column in columns)
            {
                // Fixed columns stay in the grid's Columns collection; they are only also listed
                // as children of the group.
                fixedColumns.ChildColumns.Add(column);
            }

            // The fixed group is added before any acquisition group, so it is the first merged
            // column; CreateTable sets a fixed column count of 1 whenever acquisitions exist.
            header.MergedColumns.Add(fixedColumns);

            // DEV: currently amplified/unamplified/fluo data is not supported so only show columns for data if
            // the first acquisition in the list denotes amplified data.
            for (int i = 0; i < _sampleDetailsViewModel.NumberOfAcquisitions; ++i)
            {
                // Acquisitions are read from the first tube only. Non-cycling ones are skipped but
                // i still advances, so generated field names keep the acquisition's list position:
                // if acquisition 0 is not cycling, the first group built uses index 1.
                if (_sampleDetailsViewModel.TubeDetails[0].Tube.AcquisitionInformations[i].Acquisition.AcquisitionOrigin != AcquisitionOrigin.Cycling)
                {
                    // A skipped acquisition adds no columns and no merged column.
                    continue;
                }

                // The Acquisition stored on the group column lets OnMouseRightButtonUp and
                // SetSelectedForAutogain map a cell back to its acquisition through the cell's
                // ParentMergedColumn.
                AcquisitionColumn acquisitionColumn = new AcquisitionColumn
                                                          {
                                                              Title = Consts.AcquisitionColumnTitle,
                                                              FieldName =
                                                                  StringFormatter.Format(
                                                                      CultureInfo.CurrentUICulture, 
                                                          Dalsario.ObjectModel.Experiment.AcquisitionInformation.AcquisitionColumnFormat, 
                                                          i), 
                                                              Acquisition = _sampleDetailsViewModel.TubeDetails[0].Tube.AcquisitionInformations[i].Acquisition, 
                                                              Run = _sampleDetailsViewModel.Run, 
                                                              TitleTemplate = this.FindResource(Consts.ColumnMergedHeaderTemplate) as DataTemplate
                                                          };

                // Field names for every child column are formatted with the same index i, tying
                // each column to one position in the tube's acquisition list.
                String fieldNameAcquisitionAutoGain =
                    StringFormatter.Format(CultureInfo.CurrentUICulture, Consts.AcquisitionAutoGainPropertyNameFormat, i);
                // The column is always created and grouped, but it is visible only when the run
                // uses individual auto gain and this acquisition's gain settings are
                // AutoGainSettings, so every group keeps four children.
                Column autoGainColumn = new Column
                                            {
                                                Title = Label.SampleDetails_Column_Acquisition_AutoGain, 
                                                FieldName = fieldNameAcquisitionAutoGain, 
                                                Width = new ColumnWidth(50), 
                                                TitleTemplate = titleTemplate, 
                                                Visible = _sampleDetailsViewModel.Run.IndividualAutoGain && _sampleDetailsViewModel.TubeDetails[0].Tube.AcquisitionInformations[i].Acquisition.GainSettings is AutoGainSettings, 
                                                CellContentTemplate = autoGainCellContentTemplate, 
                                                CellEditorDisplayConditions = CellEditorDisplayConditions.Always, 
                                                CellHorizontalContentAlignment = HorizontalAlignment.Stretch, 
                                                CellVerticalContentAlignment = VerticalAlignment.Stretch, 
                                                ShowEditMarker = false
                                            };
                // Registers the bound property name and a default value of false on the column
                // through DataGridHelper attached properties.
                autoGainColumn.SetValue(DataGridHelper.PropertyNameProperty, fieldNameAcquisitionAutoGain);
                autoGainColumn.SetValue(DataGridHelper.DefaultValueProperty, false);
                // Each Add appends to the end of Columns; the grouping step below depends on this
                // order.
                columns.Add(autoGainColumn);

                // Resource element passed to TargetToNameConverter as its converter parameter when
                // target cells display their value.
                FrameworkElement sampleGroupResources = (FrameworkElement)this.FindResource(Consts.SampleGroupResourcesKey);
                // FieldName uses AcquisitionTargetPropertyNameFormat, while the DataGridHelper
                // property name set below uses TargetPropertyNameFormat, both with index i.
                string fieldNameAcquisitionTarget = StringFormatter.Format(CultureInfo.CurrentUICulture, Consts.AcquisitionTargetPropertyNameFormat, i);
                // Sorting and the edit marker are off for the target column; its displayed text
                // comes from TargetToNameConverter in CurrentCulture.
                Column targetColumn = new Column
                                          {
                                              Title = Label.SampleDetails_Column_Acquisition_Target, 
                                              FieldName = fieldNameAcquisitionTarget, 
                                              Width = new ColumnWidth(50), 
                                              TitleTemplate = titleTemplate, 
                                              CellContentTemplate = targetCellContentTemplate, 
                                              AllowSort = false, 
                                              ShowEditMarker = false, 
                                              DisplayedValueConverter = new TargetToNameConverter(), 
                                              DisplayedValueConverterParameter = sampleGroupResources, 
                                              DisplayedValueConverterCulture = CultureInfo.CurrentCulture
                                          };
                // Deletion is switched off for target cells through the DataGridHelper attached
                // property.
                targetColumn.SetValue(DataGridHelper.IsDeletionEnabledProperty, false);
                targetColumn.SetValue(
                    DataGridHelper.PropertyNameProperty, 
                    StringFormatter.Format(CultureInfo.CurrentUICulture, Consts.TargetPropertyNameFormat, i));
                // Second of the four columns for this acquisition.
                columns.Add(targetColumn);

                // The same formatted name serves as binding path, field name and DataGridHelper
                // property name for the concentration column.
                string fieldNameAcquisitionConcentration = StringFormatter.Format(CultureInfo.CurrentUICulture, Consts.ConcentrationPropertyNameFormat, i);
                // Bound writable to the concentration path, displayed through
                // DoubleToStringConverter in CurrentCulture, and edited with the concentration
                // edit template, whose editor is always shown.
                Column concentrationColumn = new Column
                                                 {
                                                     DisplayMemberBindingInfo = new DataGridBindingInfo { Path = new PropertyPath(fieldNameAcquisitionConcentration), ReadOnly = false },
                                                     Title = Label.SampleDetails_Column_Acquisition_Concentration, 
                                                     FieldName = fieldNameAcquisitionConcentration, 
                                                     Width = new ColumnWidth(50), 
                                                     TitleTemplate = titleTemplate,
                                                     CellEditor = new CellEditor { EditTemplate = concentrationEditTemplate },
                                                     CellEditorDisplayConditions = CellEditorDisplayConditions.Always, 
                                                     ShowEditMarker = false,
                                                     DisplayedValueConverter = new DoubleToStringConverter(), 
                                                     DisplayedValueConverterCulture = CultureInfo.CurrentCulture
                                                 };
                concentrationColumn.SetValue(DataGridHelper.PropertyNameProperty, fieldNameAcquisitionConcentration);
                // The default is the double 0.0, matching a numeric concentration value.
                concentrationColumn.SetValue(DataGridHelper.DefaultValueProperty, 0.0);
                columns.Add(concentrationColumn);

                // The unit column displays the ConcentrationUnitName field, but its DataGridHelper
                // property name on 244 is the IsValid name for the same index.
                String fieldName = StringFormatter.Format(CultureInfo.CurrentUICulture, Consts.ConcentrationUnitNamePropertyNameFormat, i);
                var fieldNameDataGridPropertyNameOptional = StringFormatter.Format(CultureInfo.CurrentUICulture, Consts.IsValidPropertyNameFormat, i);
                // Tag holds the first tube's Target for acquisition i; unlike the other columns,
                // this converter uses CurrentUICulture.
                ColumnExtended columnUnit = new ColumnExtended
                                                {
                                                    Title = Label.SampleDetails_Column_Acquisition_Unit,
                                                    FieldName = fieldName,
                                                    Width = new ColumnWidth(50),
                                                    TitleTemplate = titleTemplate,
                                                    CellContentTemplate = unitCellContentTemplate,
                                                    ShowEditMarker = false,
                                                    DisplayedValueConverter = new TargetToConcentrationUnitConverter(),
                                                    DisplayedValueConverterCulture = CultureInfo.CurrentUICulture,
                                                    Tag = _sampleDetailsViewModel.TubeDetails[0].Tube.AcquisitionInformations[i].Target
                                                };
                columnUnit.SetValue(DataGridHelper.PropertyNameProperty, fieldNameDataGridPropertyNameOptional);
                columns.Add(columnUnit);

                // The four columns just appended are the last four in the collection, so Count-4
                // to Count-1 are auto gain, target, concentration and unit in that order; this
                // holds only while the Adds above stay in that order with nothing added between
                // them.
                acquisitionColumn.ChildColumns.Add(columns[columns.Count - 4]);
                acquisitionColumn.ChildColumns.Add(columns[columns.Count - 3]);
                acquisitionColumn.ChildColumns.Add(columns[columns.Count - 2]);
                acquisitionColumn.ChildColumns.Add(columns[columns.Count - 1]);

                // One merged column per cycling acquisition, placed after the fixed group in
                // acquisition order.
                header.MergedColumns.Add(acquisitionColumn);
            }
        }

        /// <summary>
        /// Applies the count only when the grid's view is a TableflowView; any other view is left
        /// unchanged.
        /// </summary>
        private void SetFixedColumnCount(int count)
        {
            TableflowView tableFlowView = this.TubesDataGrid.View as TableflowView;
            if (tableFlowView != null)
            {
                tableFlowView.FixedColumnCount = count;
            }
        }

        /// <summary>
        /// Creates the table with dynamic columns.
        /// </summary>
        private void CreateTable()
        {
            // BeginInit and EndInit bracket the column rebuild, items source change and fixed
            // count so the grid takes them in as one batch.
            this.TubesDataGrid.BeginInit();

            // Recreate all columns except the fixed columns and if
            // the samples are in a run and not from an expert load.
            if (_sampleDetailsViewModel.AcquisitionsHaveChanges)
            {
                // Columns are regenerated only when the view model flags acquisition changes;
                // otherwise the existing generated columns stay and only the items source is set
                // again.
                this.CreateAcquisitionTableColumns();
                // For an empty run the flag stays true, so every later CreateTable rebuilds the
                // columns again.
                if (_sampleDetailsViewModel.IsRunEmpty == false)
                {
                    // Only preserve updated state if we really have an acquisition, if it is an empty
                    // sample editor the sample does not know anything about this
                    _sampleDetailsViewModel.AcquisitionsHaveChanges = false;
                }
            }

            // Rows come straight from the view model's TubeDetails collection.
            this.TubesDataGrid.ItemsSource = _sampleDetailsViewModel.TubeDetails;

            // One fixed column, the fixed merged group, when acquisitions exist; none otherwise,
            // matching the flat layout with no merged header.
            this.SetFixedColumnCount(_sampleDetailsViewModel.NumberOfAcquisitions > 0 ? 1 : 0);

            this.TubesDataGrid.EndInit();

            // Hide waiting animation and show data grid.
            this.WaitingAnimation.Visibility = Visibility.Hidden;
            // Undoes what the Unloaded handler sets, so the grid appears only after a build.
            this.TubesDataGrid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// CreateTable is queued rather than called; BeginInvoke returns at once, so the view model
        /// field below is assigned before the queued CreateTable runs and reads it.
        /// </summary>
        private void MitavikViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(this.CreateTable));
            // The as-cast leaves the field null if the view model has another type.
            _sampleDetailsViewModel = this.ViewModel as SampleDetailsViewModel;
        }

        /// <summary>
        /// Refreshes the view.
        /// </summary>
        public void RefreshView()
        {
            // Refreshes the item view, then runs a full CreateTable, which regenerates columns
            // only when AcquisitionsHaveChanges is set.
            this.TubesDataGrid.Items.Refresh();
            this.CreateTable();
        }

        /// <summary>
        /// Reverses CreateTable: commits any edit, drops the fixed count and items source inside
        /// one init batch, and swaps the grid for the waiting animation until the next Loaded
        /// rebuilds it.
        /// </summary>
        private void MitavikViewBase_Unloaded(object sender, RoutedEventArgs e)
        {
            // Ending the edit first commits a cell value that is still being typed before the
            // items source is removed.
            this.TubesDataGrid.EndEdit();
            this.TubesDataGrid.BeginInit();
            this.SetFixedColumnCount(0);
            // Detaching the items source empties the grid until Loaded sets it again through
            // CreateTable.
            this.TubesDataGrid.ItemsSource = null;
            this.TubesDataGrid.EndInit();

            // Show waiting animation and hide data grid.
            this.WaitingAnimation.Visibility = Visibility.Visible;
            this.TubesDataGrid.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Forwards focus loss of a cell whose row is bound to TubeDetails to the view model
        /// command with that TubeDetails; it reads the ViewModel property directly instead of the
        /// cached field.
        /// </summary>
        private void DataCell_LostFocus(object sender, RoutedEventArgs e)
        {
            DataCell cell = sender as DataCell;
            SampleDetailsViewModel vm = this.ViewModel as SampleDetailsViewModel;
            if (vm != null && cell != null && cell.DataContext is TubeDetails)
            {
                vm.HandleDateCellLostFocusCommand.Execute(cell.DataContext);
            }
        }

        /// <summary>
        /// Keeps a widened header from pushing its column past the visible area: only growth of a
        /// header already laid out (previous width above 0) is checked, and if the columns up to it
        /// no longer fit, the old width is restored.
        /// </summary>
        private void ColumnManagerCell_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            ColumnManagerCell columnHeader = sender as ColumnManagerCell;
            if (e.PreviousSize.Width > 0 && e.NewSize.Width > e.PreviousSize.Width && columnHeader != null)
            {
                double fixedWidth = 0;
                // Width limit is the layout root's width plus its left and right margins minus
                // 120; for ActualWidth 900 and margins of 10 each this gives 800.
                double minSumWidthVisibleColumns = this.SampleDetailsViewLayoutRoot.Margin.Left +
                                                   this.SampleDetailsViewLayoutRoot.Margin.Right +
                                                   this.SampleDetailsViewLayoutRoot.ActualWidth -
                                                   120;
                // For a column in a merged group whose index is above the fixed column count, the
                // horizontal scroll offset is added, since columns to its left may be scrolled out
                // of view; with offset 300 the limit of 800 becomes 1100.
                if (columnHeader.ParentColumn.ParentMergedColumn != null &&
                    columnHeader.ParentColumn.ParentMergedColumn.Index > this.TableflowViewSamples.FixedColumnCount)
                {
                    ScrollViewer scrollViewer = this.TubesDataGrid.GetChildOfType<ScrollViewer>();
                    minSumWidthVisibleColumns += scrollViewer.HorizontalOffset;
                }

                // Sums the widths of visible columns in collection order up to and including the
                // resized column, matched by field name; with no match, all visible widths are
                // summed.
                foreach (var column in this.TubesDataGrid.Columns.Where(columnBase => columnBase.Visible))
                {
                    if (columnHeader.FieldName.Equals(column.FieldName))
                    {
                        fixedWidth += column.ActualWidth;
                        break;
                    }

                    fixedWidth += column.ActualWidth;
                }

                // On overflow the previous width is restored, and the splitter flag and fixed
                // count are each set away and back so the view applies them again with the
                // restored width.
                if (fixedWidth >= minSumWidthVisibleColumns)
                {
                    columnHeader.ParentColumn.Width = new ColumnWidth(e.PreviousSize.Width);
                    this.TableflowViewSamples.ShowFixedColumnSplitter = false;
                    this.TableflowViewSamples.ShowFixedColumnSplitter = true;
                    int fixedColumnCount = this.TableflowViewSamples.FixedColumnCount;
                    this.SetFixedColumnCount(0);
                    this.SetFixedColumnCount(fixedColumnCount);
                }
            }
        }

        /// <summary>
        /// Gives keyboard focus back to the grid after the target-name context menu closes.
        /// </summary>
        private void BrdTargetName_OnContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            this.TubesDataGrid.Focus();
        }

        /// <summary>
        /// Rebuilds the view model's selected tube list and selection flags from the grid's
        /// selected cell ranges each time the selection changes.
        /// </summary>
        private void TubesDataGrid_OnSelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // If the SampleDetailsViewModel is not yet set or the editor will be 
            // closed we can return.
            if (this._sampleDetailsViewModel == null)
            {
                return;
            }

            // If existing an event registration for right mouse button on tub details,
            // we have first to remove the registration. 
            if (_sampleDetailsViewModel.SelectedTubeDetails.Count > 0)
            {
                // Handlers from the previous selection are detached before the list is cleared and
                // new handlers are attached.
                this.RemoveHandlingOfMouseRightButtonUp();
            }
            
            // The list is rebuilt from scratch on every change, never patched.
            this._sampleDetailsViewModel.SelectedTubeDetails.Clear();

            // Reset CellsInOneColumnSelected to true, if this method is called. It will 
            // be set false if more than one column is selected.
            _sampleDetailsViewModel.CellsInOneColumnSelected = true;
            // Any text selection reported by TextBox_OnSelectionChanged is dropped whenever the
            // grid selection changes.
            _sampleDetailsViewModel.SelectedText = null;

            // If the grid is not loaded, the list stays empty and the block at the end marks
            // nothing as selected.
            if (this.TubesDataGrid.IsLoaded)
            {
                // Holds the start column of the first range; any later range starting elsewhere,
                // or any range spanning more than one column, clears CellsInOneColumnSelected.
                // Ranges in column 3 over rows 0-2 and 5-6 keep it true; a range over columns 3-4
                // clears it.
                int columnIndex = -1;
                // A set, so a row covered by several overlapping ranges is added only once.
                HashSet<TubeDetails> selectedTubeDetailse = new HashSet<TubeDetails>();
                foreach (SelectionCellRange selectionCellRange in this.TubesDataGrid.SelectedCellRanges)
                {
                    // get selected column indeces and check if possible to select
                    int startColumnIndex = Math.Min(selectionCellRange.ColumnRange.StartIndex, selectionCellRange.ColumnRange.EndIndex);
                    if (columnIndex == -1)
                    {
                        columnIndex = startColumnIndex;
                    }

                    if (columnIndex != startColumnIndex || selectionCellRange.ColumnRange.Length > 1)
                    {
                        ////selection is more then 1 column -> this does not allow copy/paste
                        _sampleDetailsViewModel.CellsInOneColumnSelected = false;
                    }

                    // get selected rows
                    int startRowIndex = Math.Min(selectionCellRange.ItemRange.StartIndex, selectionCellRange.ItemRange.EndIndex);
                    // A range can be stored end-before-start, so Min and Max normalise it;
                    // StartIndex 7 and EndIndex 4 visit rows 4 to 7.
                    int endRowIndex = Math.Max(selectionCellRange.ItemRange.StartIndex, selectionCellRange.ItemRange.EndIndex);
                    for (int index = startRowIndex; index <= endRowIndex; index++)
                    {
                        // Stops at the item count so a range past the last row never reads a
                        // missing item.
                        if (index >= this.TubesDataGrid.Items.Count)
                        {
                            break;
                        }

                        // Items that are not TubeDetails are skipped.
                        TubeDetails td = this.TubesDataGrid.Items.GetItemAt(index) as TubeDetails;
                        if (td != null)
                        {
                            selectedTubeDetailse.Add(td);
                        }
                    }
                }

                //// update collection from TubeDetails
                foreach (TubeDetails tubeDetailse in selectedTubeDetailse)
                {
                    this._sampleDetailsViewModel.SelectedTubeDetails.Add(tubeDetailse);
                }

                // Handlers are attached for the rows of the new selection.
                this.AddHandlingOfMouseRightButtonUp(_sampleDetailsViewModel.SelectedTubeDetails);
            }

            // Define cell as not selected if no cell details are selected. This can e.g. happen by 
            // deselecting all cells.
            if (this._sampleDetailsViewModel.SelectedTubeDetails.Count == 0)
            {
                // IsCellSelected is only cleared here; nothing in this class sets it to true.
                this._sampleDetailsViewModel.CellsInOneColumnSelected = false;
                this._sampleDetailsViewModel.IsCellSelected = false;
            }
        }

        /// <summary>
        /// Adds the event handling of the mouse right button up on all cell details.
        /// </summary>
        /// <param name="selectedTubes">The selected tubes.</param>
        private void AddHandlingOfMouseRightButtonUp(IEnumerable<TubeDetails> selectedTubes)
        {
            // Every cell of each selected row gets the handler, not only the selected cells; rows
            // without a DataRow container are skipped.
            foreach (TubeDetails tubeDetails in selectedTubes)
            {
                DataRow dataRow = this.TubesDataGrid.GetContainerFromItem(tubeDetails) as DataRow;
                if (dataRow != null)
                {
                    foreach (Cell cell in dataRow.Cells)
                    {
                        cell.MouseRightButtonUp += this.OnMouseRightButtonUp;
                        _handledCells.Add(cell);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the the event handling of the mouse right button up.
        /// </summary>
        private void RemoveHandlingOfMouseRightButtonUp()
        {
            // Each tracked cell unsubscribes, then the list is emptied so the next attach starts
            // fresh.
            this._handledCells.ForEach(c => c.MouseRightButtonUp -= this.OnMouseRightButtonUp);
            this._handledCells.Clear();
        }

        /// <summary>
        /// Puts the select cell and selects the matching column. Only right click is handled.
        /// Otherwise nothing is done at all. If only one column is selected, after clicked.
        /// the current target is selected for all tube detail items. 
        /// </summary>
        /// <param name="sender">Cell object.</param>
        /// <param name="e">Parameter are discarded. The right mouse buttom was click.</param>
        private void OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Right clicks before Loaded has assigned the view model are ignored.
            if (_sampleDetailsViewModel == null)
            {
                return;
            }

            // Only data cells are handled; other senders return early.
            DataCell dataCell = sender as DataCell;
            if (dataCell == null)
            {
                return;
            }

            // Clicked cell should be only changed if more then one dataRow is selected.
            if (dataCell.IsSelected && _sampleDetailsViewModel.CellsInOneColumnSelected)
            {
                // Acts only on a selected cell while the selection stays in one column. Any
                // ToggleButton in the cell other than a RalsatraCheckBox is set checked, so the
                // auto gain checkbox is not toggled by a right click.
                ToggleButton toggleButton = dataCell.GetChildOfType<ToggleButton>();
                if (toggleButton != null && !(toggleButton is RalsatraCheckBox))
                {
                    toggleButton.IsChecked = true;
                }

                // Signal analyte list that a specific target should be selected
                AcquisitionColumn acquisitionColumn = dataCell.ParentColumn.ParentMergedColumn as AcquisitionColumn;
                if (acquisitionColumn != null)
                {
                    // Cells of the fixed group have a plain MergedColumn parent, so the cast fails
                    // and SelectedAcquisition stays unchanged.
                    _sampleDetailsViewModel.SelectedAcquisition = acquisitionColumn.Acquisition;
                }
            }
        }

        /// <summary>
        /// Sets the context menu items depending to the selected tubes.
        /// </summary>
        /// <param name="sender">Is an ContextMenu.</param>
        /// <param name="e">Event arguments.</param>
        public void SelectedForAutogainCell_OnContextMenuOpening(object sender, RoutedEventArgs e)
        {
            // The menu is rebuilt on every opening: FindContextMenu clears it, then select and
            // deselect auto gain items, a separator and the edit items are added.
            ContextMenu contextMenu = FindContextMenu(sender);
            if (contextMenu == null)
            {
                return;
            }

            MenuItem menuItem = new MenuItem { Header = Label.AutoGain_ContextMenu_Header_Select };
            // The command is bound by a path from Consts, resolved against the menu item's data
            // context.
            menuItem.SetBinding(MenuItem.CommandProperty, new Binding(Consts.SampleDetailsViewModelSelectAutogainCommand));
            contextMenu.Items.Add(menuItem);
            menuItem = new MenuItem { Header = Label.AutoGain_ContextMenu_Header_Deselect };
            menuItem.SetBinding(MenuItem.CommandProperty, new Binding(Consts.SampleDetailsViewModelDeselectAutogainCommand));
            contextMenu.Items.Add(menuItem);
            contextMenu.Items.Add(new Separator());
            // Edit items are appended before the view model check, so they are present in every
            // case.
            AppendEditMenuItems(contextMenu);

            // if the model is not valid, no menu item can be visible
            if (_sampleDetailsViewModel == null)
            {
                // Without a view model, the menu opens with all its items.
                return;
            }
            
            // if it is not allowed to edit all parameter - the sample is marker read only or
            // the acquisition. No parameter can be changed.
            if (_sampleDetailsViewModel.IsCellSelected && 
                _sampleDetailsViewModel.CellsInOneColumnSelected &&
                _sampleDetailsViewModel.IsAutoGainSettingsReadOnly == false &&
                this._sampleDetailsViewModel.SelectedTubeDetails.All(tubeDetail => tubeDetail.Tube.Sample.SampleType == SampleType.NotInUse) == false)
            {
                // The menu opens only when a cell is selected, the selection is in one column,
                // auto gain settings are editable and at least one selected tube is not NotInUse.
                // If all selected tubes are NotInUse, All returns true, the test fails and the
                // event is marked handled.
                return;
            }

            // Marking the event handled keeps the menu from opening.
            e.Handled = true;
        }

        /// <summary>
        /// Occurs when the presentation of a sample group context menu is about to change.
        /// </summary>        
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event arguments.</param>
        public void SampleGroupsCell_OnContextMenuOpening(object sender, RoutedEventArgs e)
        {
            // The view model is checked first, so without it the menu keeps its items from the
            // previous opening.
            if (_sampleDetailsViewModel == null)
            {
                return;
            }

            FrameworkElement frameworkElement = sender as FrameworkElement;
            if (frameworkElement == null)
            {
                return;
            }

            ContextMenu contextMenu = frameworkElement.ContextMenu;
            if (contextMenu == null)
            {
                return;
            }

            // Cleared by hand here instead of through FindContextMenu.
            contextMenu.Items.Clear();

            // Creates the menu for sample groups.
            Style style = (Style)FindResource(Consts.SampleGroupMenuItemResourcesKey);
            // Nothing from the groups is added if the style resource or the collection is null;
            // the edit items are still appended.
            ObservableCollection<SampleGroup> sampleGroups = _sampleDetailsViewModel.SampleGroups;
            if (style != null && sampleGroups != null)
            {
                // The menu's data context is the whole collection, while each item gets its own
                // SampleGroup as data context and takes its look and behaviour from the style.
                contextMenu.DataContext = sampleGroups;

                // Append SampleGroup menu items.
                foreach (var menuItem in sampleGroups.Select(sampleGroup => new MenuItem { DataContext = sampleGroup, Style = style }))
                {
                    contextMenu.Items.Add(menuItem);
                }

                // The separator appears only when at least one group was added, so an empty list
                // shows the edit items alone.
                if (sampleGroups.Count > 0)
                {
                    contextMenu.Items.Add(new Separator());
                }
            }

            this.AppendEditMenuItems(contextMenu);
        }

        private void AppendEditMenuItems(ContextMenu contextMenu)
        {
            // New items are built on every call; each command has TubesDataGrid as its explicit
            // target, so it acts on the grid rather than on whichever element has focus.
            MenuItem[] menuItems =
                {
                    new MenuItem
                        {
                            Command = ApplicationCommands.Cut, 
                            CommandTarget = this.TubesDataGrid, 
                            Header = global::Dalsario.Infrastructure.Resources.Labels.ApplicationCommands_Cut
                        }, 
                    new MenuItem
                        {
                            Command = ApplicationCommands.Delete, 
                            CommandTarget = this.TubesDataGrid, 
                            Header = global::Dalsario.Infrastructure.Resources.Labels.ApplicationCommands_Delete
                        }, 
                    new MenuItem
                        {
                            Command = ApplicationCommands.Copy, 
                            CommandTarget = this.TubesDataGrid, 
                            Header = global::Dalsario.Infrastructure.Resources.Labels.ApplicationCommands_Copy
                        }, 
                    new MenuItem
                        {
                            Command = ApplicationCommands.Paste, 
                            CommandTarget = this.TubesDataGrid, 
                            Header = global::Dalsario.Infrastructure.Resources.Labels.ApplicationCommands_Paste
                        }
                };

            // The order here, cut, delete, copy and paste, is the order shown in every menu that
            // uses this block.
            foreach (MenuItem item in menuItems)
            {
                contextMenu.Items.Add(item);
            }
        }

        /// <summary>
        /// Checking and unchecking both go through SetSelectedForAutogain, differing only in the
        /// flag.
        /// </summary>
        private void AutogainCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            SetSelectedForAutogain(sender as RalsatraCheckBox, true);
        }

        private void AutogainCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            SetSelectedForAutogain(sender as RalsatraCheckBox, false);
        }

        /// <summary>
        /// Walks from the checkbox up to its Cell, takes the row's TubeDetails and the column's
        /// parent AcquisitionColumn, then sets SelectedForAutoGain on the tube's
        /// AcquisitionInformation whose Acquisition equals the column's.
        /// </summary>
        private void SetSelectedForAutogain(RalsatraCheckBox checkBox, bool selected)
        {
            if (checkBox != null)
            {
                // get cell to use
                Cell cell = checkBox.FindParentOfType<Cell>();
                if (cell != null)
                {
                    // The row supplies the tube and the column supplies the acquisition, so both
                    // are needed to pick one AcquisitionInformation.
                    var row = cell.ParentRow;
                    var column = cell.ParentColumn;
                    if (column != null)
                    {
                        TubeDetails tubeDetail = row.DataContext as TubeDetails;
                        AcquisitionColumn acquisitionColumn = column.ParentMergedColumn as AcquisitionColumn;
                        if (tubeDetail != null && acquisitionColumn != null)
                        {
                            // Matching is by Equals against the Acquisition stored on the group
                            // column when the columns were built.
                            var info = tubeDetail.Tube.AcquisitionInformations.First(acqInfo => acqInfo.Acquisition.Equals(acquisitionColumn.Acquisition));
                            info.SelectedForAutoGain = selected;
                        }
                    }
                }
            }

            // always update the validation state to get errors.
            if (this._sampleDetailsViewModel != null)
            {
                // Validation runs even when no checkbox, cell or matching acquisition was found.
                _sampleDetailsViewModel.Validate();
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "SS: Is used in the xaml.")]
        private void TubesDataGrid_OnException(object sender, RoutedEventArgs e)
        {
            // The exception object arrives as the event's OriginalSource; other sources are
            // ignored.
            RalsatraException qe = e.OriginalSource as RalsatraException;
            if (qe != null)
            {
                // The internal code of the HashingDatagrid fires the exceptions with OriginalSource and the switch the sender to the HashingDataGrid.
                // To avoid missing the original sender we intercept this once here and fire it in the SampleDetailsViewModel.
                _sampleDetailsViewModel.ShowExceptionCommand.Execute(qe);
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "SS: Is used in the xaml.")]
        private void TubesDataGrid_OnInformation(object sender, RoutedEventArgs e)
        {
            // Same pattern as the exception handler, for RalsatraMessage instances.
            RalsatraMessage message = e.OriginalSource as RalsatraMessage;
            if (message != null)
            {
                // The internal code of the HashingDatagrid fires the messages with OriginalSource and the switch the sender to the HashingDataGrid.
                // To avoid missing the original sender we intercept this once here and fire it in the SampleDetailsViewModel.
                _sampleDetailsViewModel.ShowInformationCommand.Execute(message);
            }
        }

        /// <summary>
        /// The sample type menu is cleared, filled with one styled item per sample type, then given
        /// the edit items.
        /// </summary>
        private void BrdSampleType_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            ContextMenu contextMenu = FindContextMenu(sender);
            if (contextMenu == null)
            {
                return;
            }

            // Menu item look and behaviour come from a style resource; AppendMenuItems adds
            // nothing if it is null.
            Style menuItemStyle = (Style)this.FindResource(Consts.SampleTypeMenuItemResourceKey);
            ObservableCollection<SampleType> itemsSource = this._sampleDetailsViewModel.SampleTypes;
            AppendMenuItems(contextMenu, menuItemStyle, itemsSource);
            AppendEditMenuItems(contextMenu);
        }

        /// <summary>
        /// Text box menus get the edit items, plus the auto naming item for a plain TextBox.
        /// </summary>
        private void TextBox_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            FrameworkElement frameworkElement = sender as FrameworkElement;
            if (frameworkElement == null)
            {
                return;
            }

            ContextMenu contextMenu = frameworkElement.ContextMenu;
            if (contextMenu == null)
            {
                return;
            }

            contextMenu.Items.Clear();
            AppendEditMenuItems(contextMenu);

            // FixedDigitsNumericTextBox instances are excluded, so numeric boxes get no auto
            // naming entry.
            if (frameworkElement is TextBox && frameworkElement is FixedDigitsNumericTextBox == false)
            {
                AppendAutoNamingMenuItem(contextMenu);
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        private void TubesDataGrid_OnPropertyChanged(object sender, RoutedEventArgs e)
        {
            // Property changes raised inside the grid carry their DataContextPropertyChangedSource
            // as OriginalSource; it is passed to the view model's validation command.
            DataContextPropertyChangedSource dataContextPropertyChangedSource = e.OriginalSource as DataContextPropertyChangedSource;
            if (dataContextPropertyChangedSource != null)
            {
                _sampleDetailsViewModel.ValidatePropertyChange.Execute(dataContextPropertyChangedSource);
            }
        }

        /// <summary>
        /// Moves the focus to the corresponding cell in the next row.
        /// </summary>
        /// <param name="cell">The cell.</param>
        private void MoveFocusToNextRow(Cell cell)
        {
            // Moves focus from a cell to the cell in the same column one row down.
            if (cell == null)
            {
                return;
            }

            if (cell.IsBeingEdited)
            {
                // An active edit is ended first so the typed value is committed before focus
                // moves.
                cell.EndEdit();
            }

            // Target row is one below the cell's row; from row 4 of a 5-item grid the target is 5,
            // which equals Items.Count, so nothing happens.
            int rowIndex = this.TubesDataGrid.GetIndexFromContainer(cell.ParentRow) + 1;
            int columnIndex = cell.ParentColumn.Index;
            if (rowIndex >= this.TubesDataGrid.Items.Count)
            {
                return;
            }

            // if possible to select a next cell, do it. Otherwise we have to scroll.
            if (!SetNextCellFocus(columnIndex, rowIndex))
            {
                // The target row has no container yet, so the rows scroll by one viewport height
                // minus 25, UpdateLayout creates the containers, and focus is tried again; the
                // result of the second try is ignored.
                var scrollViewer = this.TubesDataGrid.Template.FindName("scrollViewerRows", this.TubesDataGrid) as ScrollViewer;
                if (scrollViewer == null)
                {
                    return;
                }

                // With a content offset of 200 and a viewport height of 400, the new offset is
                // 575.
                scrollViewer.ScrollToVerticalOffset(scrollViewer.ContentVerticalOffset + scrollViewer.ViewportHeight - 25);
                this.TubesDataGrid.UpdateLayout();
                SetNextCellFocus(columnIndex, rowIndex);
            }
        }

        /// <summary>
        /// Returns false when the row at the index has no DataRow container; otherwise brings the
        /// row into view, focuses the cell in the given column and replaces the selection with that
        /// single cell.
        /// </summary>
        private bool SetNextCellFocus(int currentColumnIndex, int currentRowIndex)
        {
            DataRow currentRow = this.TubesDataGrid.GetContainerFromIndex(currentRowIndex) as DataRow;
            if (currentRow == null)
            {
                // possible reason is, the current cell is still under editing and the tube details list is already empty,
                // in case of deleting the last tube details. Currently when receiving an exception the view model will call delete and close dialog immediately and therefore the datagrid is beeing corrupt before the cell is committed
                // we leave silently here and let the user try it again
                return false;
            }

            this.TubesDataGrid.BringItemIntoView(this.TubesDataGrid.Items[currentRowIndex]);
            // The column index taken from ParentColumn.Index indexes into the row's Cells
            // collection.
            Cell nextCell = currentRow.Cells[currentColumnIndex];
            nextCell.Focus();
            this.TubesDataGrid.SelectedCellRanges.Clear();
            // Keeping only this cell selected also triggers TubesDataGrid_OnSelectionChanged,
            // which rebuilds the view model selection.
            this.TubesDataGrid.SelectedCellRanges.Add(new SelectionCellRange(currentRowIndex, currentColumnIndex));
            return true;
        }

        /// <summary>
        /// Key handling applies only to the name column and to columns whose field name contains
        /// the concentration pattern as a plain substring; all other cells keep default behaviour.
        /// </summary>
        private void DataCell_OnPreviewKeydown(object sender, KeyEventArgs e)
        {
            var dataCell = sender as DataCell;
            if (dataCell != null)
            {
                if (dataCell.FieldName == Consts.NamePropertyName ||
                    dataCell.FieldName.Contains(Consts.ConcentrationPropertyNameFormatRegEx))
                {
                    // Return is marked handled so the grid does not process it after the focus
                    // move.
                    if (e.Key == Key.Return)
                    {
                        // Return continues editing and moves focus to cell below
                        this.MoveFocusToNextRow(dataCell);
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Down ||
                             e.Key == Key.Up ||
                             e.Key == Key.Prior ||
                             e.Key == Key.Next)
                    {
                        // switch to "cell selection", i.e. textbox is not focused anymore
                        dataCell.Focus();
                    }
                    else
                    {
                        // handling keydown for left and right
                        var keyDownLeft = e.Key == Key.Left;
                        var keyDownRight = e.Key == Key.Right;

                        // If the cell has no text box, the key is left to default handling.
                        var textBox = dataCell.GetChildOfType<System.Windows.Controls.TextBox>();
                        if (textBox == null)
                        {
                            return;
                        }

                        // Text length bounds the caret position checks below.
                        var textLength = textBox.Text.Length;

                        if (textBox.IsFocused)
                        {
                            // Inside the text, Left and Right move the caret as usual: for text
                            // abc with the caret at 1, Left stays in the box. At 0 with Left, or
                            // at 3 with Right, focus moves to the cell; the selection length is
                            // not considered.
                            if (keyDownLeft || keyDownRight)
                            {
                                // left/right keys
                                if ((textBox.SelectionStart > 0 && keyDownLeft != false) ||
                                    (textBox.SelectionStart < textLength && keyDownRight != false))
                                {
                                    // we are not on the first/last character, but within the text and want to use
                                    // standard behavior
                                    return;
                                }

                                // Empty text sends either arrow straight to cell selection.
                                if (textLength == 0 ||
                                    ((textBox.SelectionStart == 0 && keyDownLeft != false) ||
                                    (textBox.SelectionStart == textLength && keyDownRight != false)))
                                {
                                    // if there is no text or we are on the first/last character, switch to "cell selection"
                                    dataCell.Focus();
                                    // Returns without marking the event handled.
                                    return;
                                }
                            }
                        }

                        // Any other key while the box is not focused puts focus in the text box
                        // with the caret after the last character, so for 12.5 the caret lands at
                        // 4; the event is not marked handled, so the key is still processed.
                        if (textBox.IsFocused == false && 
                            e.Key != Key.Left && 
                            e.Key != Key.Right)
                        {
                            // focus textBox
                            textBox.Focus();

                            // change selection to last character
                            textBox.SelectionStart = textLength;
                        }

                        // left or right key, with empty text, or on first/last character, or a normal key
                        //  -> do NOT handle on my own, let system handle it                            
                    }
                }
            }
        }

        /// <summary>
        /// The concentration unit menu is cleared, filled with the view model's units, then given
        /// the edit items.
        /// </summary>
        private void BrdConcUnit_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            ContextMenu contextMenu = FindContextMenu(sender);
            if (contextMenu == null)
            {
                return;
            }

            // The style resource decides how each unit item looks and behaves.
            Style menuItemStyle = (Style)this.FindResource(Consts.ConcentrationUnitMenuItemResourceKey);
            ObservableCollection<ConcentrationUnit> itemsSource = this._sampleDetailsViewModel.ConcentrationUnits;
            AppendMenuItems(contextMenu, menuItemStyle, itemsSource);
            AppendEditMenuItems(contextMenu);
        }

        /// <summary>
        /// Returns the sender's context menu emptied, or null if the sender is not a
        /// FrameworkElement or has none; callers depend on the clearing so they can refill it.
        /// </summary>
        private ContextMenu FindContextMenu(object sender)
        {
            FrameworkElement frameworkElement = sender as FrameworkElement;
            if (frameworkElement == null)
            {
                return null;
            }

            ContextMenu contextMenu = frameworkElement.ContextMenu;
            if (contextMenu == null)
            {
                return null;
            }

            contextMenu.Items.Clear();
            return contextMenu;
        }

        /// <summary>
        /// Takes any ICollection so sample types, units and targets share one routine; nothing is
        /// added if the style or collection is null.
        /// </summary>
        private void AppendMenuItems(ContextMenu contextMenu, Style menuItemStyle, ICollection itemsSource)
        {
            if (menuItemStyle != null && itemsSource != null)
            {
                // The menu's data context is the collection; each item gets its own element as
                // data context.
                contextMenu.DataContext = itemsSource;

                foreach (var menuItem in itemsSource.Cast<Object>().Select(ct => new MenuItem { DataContext = ct, Style = menuItemStyle }))
                {
                    contextMenu.Items.Add(menuItem);
                }

                // The separator appears only when at least one item was added.
                if (itemsSource.Count > 0)
                {
                    contextMenu.Items.Add(new Separator());
                }
            }
        }

        /// <summary>
        /// Fills the target menu with the view model's possible targets for the acquisition.
        /// </summary>
        private void BrdTargetName_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            ContextMenu contextMenu = this.FindContextMenu(sender);
            if (contextMenu == null)
            {
                return;
            }

            // ChangePossibleTargetsCommand runs before PossibleTargetsForAcq is read, so the menu
            // lists that collection as the command leaves it.
            this._sampleDetailsViewModel.ChangePossibleTargetsCommand.Execute(EmptyCommandArgument.Empty);
            Style menuItemStyle = (Style)this.FindResource(Consts.TargetMenuItemResourceKey);
            ObservableCollection<Target> itemsSource = this._sampleDetailsViewModel.PossibleTargetsForAcq;
            AppendMenuItems(contextMenu, menuItemStyle, itemsSource);
            AppendEditMenuItems(contextMenu);
        }

        /// <summary>
        /// Passes the text box's selected text to the view model; a grid selection change resets it
        /// to null.
        /// </summary>
        private void TextBox_OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            this._sampleDetailsViewModel.SelectedText = textBox.SelectedText;
        }

        /// <summary>
        /// Adds the auto naming item, whose command comes from the view model.
        /// </summary>
        private void AppendAutoNamingMenuItem(ContextMenu contextMenu)
        {
            MenuItem autoNameMenuItem = new MenuItem
                                            {
                                                Header = Label.SampleDetails_AutomaticNaming,
                                                Command = this._sampleDetailsViewModel.AutoNamingCommand,
                                                IsEnabled = this._sampleDetailsViewModel.IsAutoNamingEnabled
                                            };

            // The disabled reason, when set, is shown as a tooltip on the item.
            if (_sampleDetailsViewModel.AutoNamingDisabledReason != null)
            {
                autoNameMenuItem.ToolTip = new ToolTip
                                               {
                                                   Content = _sampleDetailsViewModel.AutoNamingDisabledReason
                                               };
            }

            // Without ShowOnDisabled the tooltip would not appear on a disabled item, and that is
            // exactly when the reason is needed.
            ToolTipService.SetShowOnDisabled(autoNameMenuItem, true);

            contextMenu.Items.Add(autoNameMenuItem);
        }
    }
}
