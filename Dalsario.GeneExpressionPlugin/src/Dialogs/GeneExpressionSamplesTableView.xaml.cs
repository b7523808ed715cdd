/*
 * Code-behind for a WPF view that shows gene expression sample results in an Xceed DataGrid. Its
 * columns are built at run time: one group of six read-only columns per experiment acquisition,
 * placed under a merged header beside the columns the grid already has. The table is built once
 * the view model's replicates are present, triggered by Loaded or by the view model's
 * ReplicatesContainerUpdated event. After the first full build the event handler is detached, and
 * later Loaded/Unloaded pairs only rebind or unbind ItemsSource. Header cells also get tooltips
 * and forward clicks on the selection header to its check box.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Xceed.Wpf.DataGrid;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Utils;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Reviewer", ApprovedOn = "2016-02-10")]
    public partial class GeneExpressionSamplesTableView : IGeneExpressionSamplesTableView
    {
        /// <summary>
        /// Compared against a header cell's FieldName so that only presses on the selection column
        /// header are redirected to its check box.
        /// </summary>
        private const string SelectedState = "SelectedState";

        /// <summary>
        /// Keyed by the part of a header field name after its first dot, as worked out in
        /// HeaderCell_MouseEnter.
        /// </summary>
        private readonly Dictionary<string, string> _tooltipMap;
        private GeneExpressionSamplesTableViewModel _viewModel;
        /// <summary>
        /// Set only by a CreateTable call that gets past its empty check. From then on Loaded
        /// rebinds the existing columns instead of rebuilding them.
        /// </summary>
        private bool _wasLoaded;

        public GeneExpressionSamplesTableView(IUpdateExporterService updateExporterService)
        {
            // InitializeComponent creates SamplesDataGrid from the XAML, so it must run before the
            // grid is handed to the exporter service.
            InitializeComponent();
            updateExporterService.UpdateClipboardExporter(SamplesDataGrid);

            _tooltipMap = new Dictionary<string, string>
            {
                { "RQ", Labels.GeneExpressionSamplesTable_RQ_Tooltip },
                { "RQMin", Labels.GeneExpressionSamplesTable_RQMin_Tooltip },
                { "RQMax", Labels.GeneExpressionSamplesTable_RQMax_Tooltip },
                { "CqMean", Labels.GeneExpressionSamplesTable_CqMean_Tooltip },
                { "CqSD", Labels.GeneExpressionSamplesTable_CqSD_Tooltip }
            };
        }

        private void CreateTable()
        {
            // With no replicates nothing is built, _wasLoaded stays false and the event
            // subscription is kept, so a later container update or Loaded can retry the build.
            if (_viewModel.Replicates.Count == 0)
            {
                return;
            }

            _wasLoaded = true;
            // Unsubscribing after the first real build means later container updates no longer
            // rebuild columns. Only the rebinding in Loaded refreshes the rows.
            _viewModel.ReplicatesContainerUpdated -= OnReplicatesContainerUpdated;

            // BeginInit/EndInit batch the column and source changes into one grid update.
            SamplesDataGrid.BeginInit();
            CreateAcquisitionTableColumns();
            // Clearing ItemsSource first forces the grid to rebind even when the container is the
            // same object as before.
            SamplesDataGrid.ItemsSource = null;
            SamplesDataGrid.ItemsSource = _viewModel.ReplicatesContainer;
            SamplesDataGrid.SelectedCellRanges.Clear();
            SamplesDataGrid.EndInit();

            WaitingAnimation.Visibility = Visibility.Hidden;
            SamplesDataGrid.Visibility = Visibility.Visible;
        }

        private void CreateAcquisitionTableColumns()
        {
            // The grid's columns at this point are placed as children of one "TubeDetails" merged
            // column. The acquisition columns added below are then placed beside it in the same
            // merged header.
            var columns = SamplesDataGrid.Columns;
            ClearMergedheaders();

            var merged = new MergedHeader();
            SamplesDataGrid.MergedHeaders.Add(merged);

            var test = new MergedColumn
            {
                Title = Labels.ResultsTablesTubesView_TubeDetails_ColHeader,
                FieldName = "TubeDetails",
                TitleTemplate = FindResource("TargetTitleHeaderStyle") as DataTemplate,
            };

            foreach (var column in columns)
            {
                test.ChildColumns.Add(column);
            }

            merged.MergedColumns.Add(test);

            var rqCellEditorTemplate = FindResource("DataCellTemplate") as DataTemplate;
            var titleTemplate = FindResource("AcquisitionTitleTemplate") as DataTemplate;
            var sdTemplate = FindResource("RqSEColumnTemplate") as DataTemplate;

            // Only the first container row is used to work out each acquisition's result index, so
            // every row's AcquisitionSampleResults must keep the same order. If there is no row,
            // the merged header keeps only the TubeDetails group.
            var replicateContainer = _viewModel.ReplicatesContainer.FirstOrDefault();
            if (replicateContainer == null)
            {
                return;
            }

            var sortedAcquisitions = _viewModel.ExperimentAcquisitions;
            foreach (var acquisition in sortedAcquisitions)
            {
                var acquisitionColumn = new AcquisitionColumn
                {
                    Title = Labels.ResultsTables_SampleGroup_ColHeader,
                    FieldName = acquisition.Name,
                    Acquisition = acquisition,
                    TitleTemplate = FindResource("AcquisitionTitleTemplate") as DataTemplate
                };

                merged.MergedColumns.Add(acquisitionColumn);

                // The index is the position of the result whose aggregation acquisition point ID
                // matches this acquisition. First throws if no result matches, so each acquisition
                // must have one. For example, a match in the third entry gives index 2.
                var acquisitionResultIndex = replicateContainer.AcquisitionSampleResults.IndexOf(
                            replicateContainer.AcquisitionSampleResults.First(
                                    x => ((TubesAggregationResults) x.SampleResults).Acquisition.AcquisitionPointID == acquisition.AcquisitionPointID));

                // With index 2 this binds to "AcquisitionSampleResults[2].TargetName". Each column
                // is added both to the grid's Columns and to the acquisition's merged column, so
                // it shows under that group header.
                var targetColumn = new Column
                {
                    Title = Labels.GeneExpressionSamplesTable_Target_ColHeader,
                    FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "AcquisitionSampleResults[{0}].TargetName", acquisitionResultIndex),
                    Width = 60d,
                    TitleTemplate = rqCellEditorTemplate,
                    AllowSort = true,
                    ReadOnly = true
                };


                columns.Add(targetColumn);
                acquisitionColumn.ChildColumns.Add(targetColumn);


                var cqMeanColumn = new Column
                {
                    Title = Labels.GeneExpressionSamplesTable_CqMean_ColHeader,
                    FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "AcquisitionSampleResults[{0}].SampleResults.CqMeanDisplay", acquisitionResultIndex),
                    Width = 75d,
                    TitleTemplate = titleTemplate,
                    CellHorizontalContentAlignment = HorizontalAlignment.Right,
                    AllowSort = true,
                    ReadOnly = true
                };

                columns.Add(cqMeanColumn);
                acquisitionColumn.ChildColumns.Add(cqMeanColumn);

                var cqColumn = new Column
                {
                    Title = Labels.GeneExpressionSamplesTable_CqSD_ColHeader,
                    FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "AcquisitionSampleResults[{0}].SampleResults.CqStandardDeviationDisplay", acquisitionResultIndex),
                    Width = 60d,
                    TitleTemplate = titleTemplate,
                    CellContentTemplate = sdTemplate,
                    CellHorizontalContentAlignment = HorizontalAlignment.Right,
                    AllowSort = true,
                    ReadOnly = true
                };

                columns.Add(cqColumn);
                acquisitionColumn.ChildColumns.Add(cqColumn);

                // The three relative-quantity columns have sorting turned off, while the target
                // and Cq columns can be sorted.
                var rqColumn = new Column
                {
                    Title = Labels.GeneExpressionSamplesTable_RQ_ColHeader,
                    FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "AcquisitionSampleResults[{0}].RelativeQuantity", acquisitionResultIndex),
                    Width = 60d,
                    TitleTemplate = titleTemplate,
                    CellHorizontalContentAlignment = HorizontalAlignment.Right,
                    AllowSort = false,
                    ReadOnly = true
                };

                columns.Add(rqColumn);
                acquisitionColumn.ChildColumns.Add(rqColumn);

                var rqMinColumn = new Column
                {
                    Title = Labels.GeneExpressionSamplesTable_RQMin_ColHeader,
                    FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "AcquisitionSampleResults[{0}].RelativeQuantityMin", acquisitionResultIndex),
                    Width = 60d,
                    TitleTemplate = titleTemplate,
                    CellHorizontalContentAlignment = HorizontalAlignment.Right,
                    AllowSort = false,
                    ReadOnly = true
                };

                columns.Add(rqMinColumn);
                acquisitionColumn.ChildColumns.Add(rqMinColumn);

                // This last column in the group has a minimum width instead of a fixed width, so
                // it can stretch.
                var rqMaxColumn = new Column
                {
                    Title = Labels.GeneExpressionSamplesTable_RQMax_ColHeader,
                    FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "AcquisitionSampleResults[{0}].RelativeQuantityMax", acquisitionResultIndex),
                    MinWidth = 60,
                    TitleTemplate = titleTemplate,
                    CellHorizontalContentAlignment = HorizontalAlignment.Right,
                    AllowSort = false,
                    ReadOnly = true
                };

                columns.Add(rqMaxColumn);
                acquisitionColumn.ChildColumns.Add(rqMaxColumn);
            }
        }

        /// <summary>
        /// For every merged column, its child columns are removed from the grid's Columns and its
        /// child list is cleared. The merged column itself is removed if it is also a grid column.
        /// The header list is emptied last, so no stale grouping refers to removed columns.
        /// </summary>
        private void ClearMergedheaders()
        {
            var columns = SamplesDataGrid.Columns;
            if (SamplesDataGrid.MergedHeaders.Count <= 0)
            {
                return;
            }

            foreach (var merged in SamplesDataGrid.MergedHeaders)
            {
                foreach (var base1 in merged.MergedColumns)
                {
                    var merged1 = base1 as MergedColumn;
                    if (merged1 != null)
                    {
                        foreach (var c in merged1.ChildColumns.Where(x => columns.Contains(x)))
                        {
                            columns.Remove(c);
                        }

                        merged1.ChildColumns.Clear();
                    }

                    if (columns.Contains(base1))
                    {
                        columns.Remove(base1);
                    }
                }
            }

            SamplesDataGrid.MergedHeaders.Clear();
        }

        /// <summary>
        /// Subscribing when the view model is attached lets the table be built as soon as
        /// replicates arrive, even if Loaded ran before they existed.
        /// </summary>
        protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
            base.OnAddAllViewModelHandlers(newViewModel);
            _viewModel = newViewModel as GeneExpressionSamplesTableViewModel;
            _viewModel.ReplicatesContainerUpdated += OnReplicatesContainerUpdated;
        }

        private void OnReplicatesContainerUpdated(object sender, EventArgs eventArgs)
        {
            CreateTable();
        }

        /// <summary>
        /// Loaded first tries the one-time build. After a build, whether just now or on an earlier
        /// load, it rebinds the rows. The rebind body is marshalled back onto the UI thread through
        /// the dispatcher, and it restores the visibility that Unloaded hid.
        /// </summary>
        private async void MitavikViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            WaitingAnimation.Visibility = Visibility.Visible;
            // The grid is visible only if the container has rows. Otherwise the waiting animation
            // is hidden again, because the load has nothing to wait for.
            SamplesDataGrid.Visibility = _viewModel.ReplicatesContainer.Any() ? Visibility.Visible : Visibility.Hidden;

            if (SamplesDataGrid.Visibility == Visibility.Hidden)
            {
                WaitingAnimation.Visibility = Visibility.Hidden;
            }

            if (!_wasLoaded)
            {
                CreateTable();
            }

            if (_wasLoaded)
            {
                await Task.Run(() => Dispatcher.Invoke(() =>
                {
                    SamplesDataGrid.ItemsSource = null;
                    SamplesDataGrid.ItemsSource = _viewModel.ReplicatesContainer;
                    SamplesDataGrid.SelectedCellRanges.Clear();

                    WaitingAnimation.Visibility = Visibility.Hidden;
                    SamplesDataGrid.Visibility = Visibility.Visible;
                }));
            }
        }

        private void MitavikViewBase_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unloading returns the view to its waiting state and detaches the rows. EndEdit
            // commits any pending edit before ItemsSource is set to null.
            WaitingAnimation.Visibility = Visibility.Visible;
            SamplesDataGrid.Visibility = Visibility.Hidden;

            SamplesDataGrid.EndEdit();
            SamplesDataGrid.BeginInit();
            SamplesDataGrid.ItemsSource = null;
            SamplesDataGrid.EndInit();
        }

        /// <summary>
        /// Depth-first search of the visual tree. Each child is tested before its own descendants
        /// and before its later siblings. Returns the first match, or null for a null parent or no
        /// match.
        /// </summary>
        public static T GetChildOfType<T>(DependencyObject parentDependencyObject) where T : DependencyObject
        {
            if (parentDependencyObject == null)
            {
                return null;
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parentDependencyObject); i++)
            {
                var child = VisualTreeHelper.GetChild(parentDependencyObject, i);

                var returnedChild = child as T ?? GetChildOfType<T>(child);

                if (returnedChild != null)
                {
                    return returnedChild;
                }
            }

            return null;
        }

        private void HeaderCellPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The press is stopped only when a CheckBox is found inside the selection header. The
            // synthetic left-button press is posted through BeginInvoke so it runs after this
            // event finishes routing.
            var cell = sender as ColumnManagerCell;
            if (cell != null && cell.FieldName == SelectedState)
            {
                var checkBox = CodeBehindUtils.GetChildOfType<CheckBox>(cell);
                if (checkBox != null)
                {
                    Dispatcher.BeginInvoke(new Action(() => CodeBehindUtils.RaiseMouseLeftButtonDownEvent(this, checkBox, UIElement.MouseLeftButtonDownEvent)));
                    // Marking the event handled keeps the grid's own header handling from also
                    // receiving this press.
                    e.Handled = true;
                }
            }
        }

        private void HeaderCell_MouseEnter(object sender, MouseEventArgs e)
        {
            bool success = true;
            var headerCell = sender as ColumnManagerCell;

            if (headerCell == null)
            {
                return;
            }

            var fieldName = headerCell.FieldName;
            // Keeps the text after the first dot: "AggregationResults.IsSelected" becomes
            // "IsSelected". If there is no dot, IndexOf returns -1, so Substring(0) keeps the
            // whole name.
            fieldName = fieldName.Substring(fieldName.IndexOf(".", StringComparison.CurrentCulture) + 1);

            if (!string.IsNullOrEmpty(headerCell.FieldName))
            {
                if(headerCell.FieldName.Equals("AggregationResults.IsSelected"))
                {
                    // AllRecordsSelected is a nullable bool. Null means some records are selected,
                    // false means none are, and true means all are, and each state picks its own
                    // tooltip.
                    var convertedValue = _viewModel.AllRecordsSelected;
                    if (convertedValue == null)
                    {
                        headerCell.ToolTip = Labels.GeneExpressionSamplesTable_SelectedState_Tooltip_NotAllSelected;
                    }
                    else if (convertedValue == false)
                    {
                        headerCell.ToolTip = Labels.GeneExpressionSamplesTable_SelectedState_Tooltip_AllDeselected;
                    }
                    else if (convertedValue == success)
                    {
                        headerCell.ToolTip = Labels.GeneExpressionSamplesTable_SelectedState_Tooltip_AllSelected;
                    }
                }
                else if (_tooltipMap.ContainsKey(fieldName))
                {
                    // Other headers get a tooltip only when their shortened field name is a key in
                    // the tooltip map. Otherwise the tooltip is left unchanged.
                    headerCell.ToolTip = _tooltipMap[fieldName];
                }
            }
        }
    }
}
