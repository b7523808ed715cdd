/*
 * Builds the tube results grid at run time once an analysis has finished and the view is visible.
 * The constructor resolves services from the container, registers the grid with the clipboard
 * exporter and gets the dynamic column builder. Attaching view model handlers subscribes
 * CreateTable to AnalysisCompletedEvent. CreateTable builds the grid once: it unsubscribes,
 * creates the merged headers and columns from the first tube result's acquisitions, and binds the
 * rows to TubeResults. Loaded retries creation and rebinds, and Unloaded detaches the rows. Header
 * mouse handlers forward clicks to the select-all check box and pick tooltips from column field
 * names.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme.Controls;
using Dalsario.AnalysisLibrary.Dialogs;
using Dalsario.AnalysisLibrary.Utils;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.GeneExpressionPlugin.Events;
using Dalsario.Infrastructure.Interfaces;
using Xceed.Wpf.DataGrid;
using Labels = Dalsario.AnalysisLibrary.Resources.Labels;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for GeneExpressionResultsTablesTubesView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Example", ApprovedOn = "2016-02-10")]
    public partial class GeneExpressionResultsTablesTubesView : MitavikViewBase, IResultsTablesTubesView
    {
        #region fields

        /// <summary>
        /// Field name suffixes used to recognise columns. The take-off and efficiency names also
        /// end the generated per-target names, such as DetailColumn2TakeOffPointDisplay.
        /// </summary>
        private const string TakeOffFieldName = "TakeOffPointDisplay";
        private const string EfficiencyFieldName = "EfficiencyDisplay";
        private const string IsSelectedFieldName = "Tube.IsSelected";
        /// <summary>
        /// Keys looked up in the tooltip dictionary in place of the selection column's field name,
        /// chosen by the tri-state AllTubesSelected value.
        /// </summary>
        private const string IsSelectedAllKey = "Tube.IsSelected.All";
        private const string IsSelectedNoneKey = "Tube.IsSelected.None";
        private const string IsSelectedElseKey = "Tube.IsSelected.Else";
        private const string MeltPeaksFieldName = "MeltPeaksDisplay";

        /// <summary>
        /// Keys passed to FindResource. The "as DataTemplate" casts give null if a resource is not
        /// a DataTemplate.
        /// </summary>
        private const string MergedHeaderTemplateKey = "MergedHeaderTemplate";
        private const string HeaderHorizontalTemplateKey = "HeaderHorizontalTemplate";
        private const string HeaderHorizontalVerticalTemplateKey = "HeaderHorizontalVerticalTemplate";
        private const string AcquisitionHeaderTemplateKey = "AcquisitionHeaderTemplate";
        private const string PlateDetailsFieldName = "PlateDetails";
        private const string CommentFieldName = "Comment";

        private readonly IUnityContainer _container;
        /// <summary>
        /// _initialized stops the columns from being generated twice. _tableCreated stops
        /// CreateTable from running again after one successful build.
        /// </summary>
        private bool _initialized;
        private bool _tableCreated;

        private readonly IGeneExpressionTubesDynamicColumnsBuilder _geneExpressionTubesDynamicColumnsBuilder;

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because TubesDataGrid is only assigned by it and is
        /// used right after.
        /// </summary>
        public GeneExpressionResultsTablesTubesView(IUnityContainer container)
        {
            _container = container;
            InitializeComponent();
            var updateExporterService = container.Resolve<IUpdateExporterService>();
            updateExporterService.UpdateClipboardExporter(TubesDataGrid);

            _geneExpressionTubesDynamicColumnsBuilder = container.Resolve<IGeneExpressionTubesDynamicColumnsBuilder>();
        }

        /// <summary>
        /// CreateTable stays subscribed until it manages to build the table, so every completed
        /// analysis retries until the view is visible and has results.
        /// </summary>
        protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
            base.OnAddAllViewModelHandlers(newViewModel);
            var eventAggregator = _container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>();
            eventAggregator.GetEvent<AnalysisCompletedEvent>().Subscribe(CreateTable);
        }

        /// <summary>
        /// A press on the selection column's header cell is marked handled, so no further handling
        /// of this preview event runs. A left-button-down is then raised on the header's check box
        /// through the dispatcher, so the check box still receives the click.
        /// </summary>
        private void HeaderCellPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var columnManagerCell = sender as ColumnManagerCell;
            if (columnManagerCell != null && columnManagerCell.FieldName == IsSelectedFieldName)
            {
                var checkBox = CodeBehindUtils.GetChildOfType<CheckBox>(columnManagerCell);
                if (checkBox != null)
                {
                    Action raiseTarget = () => CodeBehindUtils.RaiseMouseLeftButtonDownEvent(this, checkBox, MouseLeftButtonDownEvent);
                    // BeginInvoke queues the raise until after the current input event has
                    // finished routing, instead of raising it inside it.
                    Dispatcher.CurrentDispatcher.BeginInvoke(raiseTarget);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Resolves a header tooltip from the cell's field name. Take-off and efficiency suffixes
        /// get fixed labels. Otherwise the name is mapped to a dictionary key and looked up in the
        /// builder's FieldNamesToTooltips, and as a last resort the lookup is retried on the part
        /// starting at the take-off name. If nothing is found, the cell keeps whatever tooltip it
        /// already had.
        /// </summary>
        private void HeaderCell_MouseEnter(object sender, MouseEventArgs e)
        {
            var mergedColumn = sender as ColumnManagerCell;

            if (mergedColumn != null)
            {
                var viewModel = ViewModel as IResultsTablesTubesViewModel;
                if (viewModel == null)
                {
                    // The view model must implement IResultsTablesTubesViewModel; any other view
                    // model makes the handler throw.
                    throw new NotImplementedException();
                }

                var fieldName = mergedColumn.FieldName;

                if (!string.IsNullOrEmpty(fieldName))
                {
                    string tooltipText = null;

                    if (fieldName.EndsWith(TakeOffFieldName, StringComparison.OrdinalIgnoreCase))
                    {
                        tooltipText = Labels.ResultsTablesTubesView_TakeOff_ColHeader_Tooltip;
                    }
                    else if (fieldName.EndsWith(EfficiencyFieldName, StringComparison.OrdinalIgnoreCase))
                    {
                        tooltipText = Labels.ResultsTablesTubesView_Efficiency_ColHeader_Tooltip;
                    }

                    if (tooltipText == null)
                    {
                        if (fieldName.EndsWith(IsSelectedFieldName, StringComparison.OrdinalIgnoreCase))
                        {
                            // AllTubesSelected is nullable: false picks the None key, true picks
                            // the All key, and null, meaning a mixed selection, picks the Else
                            // key.
                            if (viewModel.AllTubesSelected == false)
                                fieldName = IsSelectedNoneKey;
                            else if (viewModel.AllTubesSelected == true)
                                fieldName = IsSelectedAllKey;
                            else
                                fieldName = IsSelectedElseKey;
                        }
                        else if (fieldName.EndsWith(MeltPeaksFieldName, StringComparison.OrdinalIgnoreCase))
                        {
                            fieldName = MeltPeaksFieldName;
                        }
                        _geneExpressionTubesDynamicColumnsBuilder.FieldNamesToTooltips.TryGetValue(fieldName, out tooltipText);
                        if (tooltipText == null)
                        {
                            // This fallback only runs when the take-off name occurs inside the
                            // field name but not at its end. For example,
                            // "DetailColumn2TakeOffPointDisplayX" is cut to "TakeOffPointDisplayX"
                            // for the lookup. If that fails, the lookup is tried once more with
                            // its first character dropped.
                            if (fieldName.Contains(TakeOffFieldName))
                            {
                                var index = fieldName.IndexOf(TakeOffFieldName, StringComparison.Ordinal);
                                fieldName = fieldName.Substring(index);
                                _geneExpressionTubesDynamicColumnsBuilder.FieldNamesToTooltips.TryGetValue(fieldName, out tooltipText);
                                if (tooltipText == null && fieldName.StartsWith(TakeOffFieldName, StringComparison.OrdinalIgnoreCase))
                                {
                                    fieldName = fieldName.Substring(1);
                                    _geneExpressionTubesDynamicColumnsBuilder.FieldNamesToTooltips.TryGetValue(fieldName, out tooltipText);
                                }
                            }
                        }
                    }
                    if (tooltipText != null)
                    {
                        mergedColumn.ToolTip = tooltipText;
                    }
                }
            }
        }

        /// <summary>
        /// Removes from the grid every column held by a merged header, both the child columns and
        /// the merged columns themselves, then empties the header list. Columns that belong to no
        /// merged column stay in the grid.
        /// </summary>
        private void ClearMergedheaders()
        {
            var columns = TubesDataGrid.Columns;
            if (TubesDataGrid.MergedHeaders.Count > 0)
            {
                foreach (var header in TubesDataGrid.MergedHeaders)
                {
                    foreach (var mergedColumn in header.MergedColumns)
                    {
                        var m = mergedColumn as MergedColumn;
                        if (m != null)
                        {
                            // The Where filter tests membership in the grid's columns while
                            // removing from that collection. ChildColumns, the collection being
                            // enumerated, is only cleared after the loop.
                            foreach(var childColumn in m.ChildColumns.Where(childColumn => columns.Contains(childColumn)))
                            {
                                columns.Remove(childColumn);
                            }
                            m.ChildColumns.Clear();
                        }
                        if (columns.Contains(mergedColumn))
                        {
                            columns.Remove(mergedColumn);
                        }
                    }
                }
                TubesDataGrid.MergedHeaders.Clear();
            }
        }

        /// <summary>
        /// Builds one merged header row. It has a tube details group over the columns already in
        /// the grid, one acquisition group per cycling acquisition, and a closing plate details
        /// group holding the comment column. Each generated column goes both into the grid's
        /// Columns and into its group's ChildColumns. The layout is read from TubeResults[0] only,
        /// so TubeResults must not be empty; CreateTable checks this before calling.
        /// </summary>
        private void CreateAcquisitionTableColumns()
        {
            var viewModel = ViewModel as IResultsTablesTubesViewModel;
            if (viewModel == null)
            {
                throw new NotImplementedException();
            }
            var columns = TubesDataGrid.Columns;
            ClearMergedheaders();
            var mergedHeader = new MergedHeader();
            TubesDataGrid.MergedHeaders.Add(mergedHeader);
            var defaultMergedColumn =
                new MergedColumn
                    {
                        Title = Labels.ResultsTablesTubesView_TubeDetails_ColHeader,
                        FieldName = TakeOffFieldName,
                        TitleTemplate = FindResource(MergedHeaderTemplateKey) as DataTemplate
                    };
            // At this point the grid's columns are only those present before any are added below,
            // so exactly those go under the tube details title.
            foreach (var c in columns)
            {
                defaultMergedColumn.ChildColumns.Add(c);
            }
            mergedHeader.MergedColumns.Add(defaultMergedColumn);

            var headerHorizontalTemplate = FindResource(HeaderHorizontalTemplateKey) as DataTemplate;
            var headerHorVertTemplate = FindResource(HeaderHorizontalVerticalTemplateKey) as DataTemplate;

            // The loop index i only names the acquisition group ("Details{i}"). The columns under
            // it are numbered by quantIndex, which can differ from i.
            for (var i = 0; i < viewModel.TubeResults[0].Tube.AcquisitionInformations.Count; ++i)
            {
                if (viewModel.TubeResults[0].Tube.AcquisitionInformations[i].Acquisition.AcquisitionOrigin ==
                    Dalsario.ObjectModel.Enums.AcquisitionOrigin.Cycling)
                {
                    var acqTarget = viewModel.TubeResults[0].Tube.AcquisitionInformations[i].Target;
                    var acquisitionColumn =
                        new Dalsario.AnalysisLibrary.DataTypes.AcquisitionColumn
                            {
                                Title = Labels.ResultsTablesTubesView_Acquisition_ColHeader,
                                FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "Details{0}", i), 
                                Acquisition = viewModel.TubeResults[0].Tube.AcquisitionInformations[i].Acquisition,
                                TitleTemplate = FindResource(AcquisitionHeaderTemplateKey) as DataTemplate
                            };
                    mergedHeader.MergedColumns.Add(acquisitionColumn);
                    // quantIndex is the position of the first quantification result with the
                    // acquisition's target. For example, if that result is
                    // QuantificationResults[2], the columns are DetailColumn2Target,
                    // DetailColumn2Cq, DetailColumn2TakeOffPointDisplay and
                    // DetailColumn2EfficiencyDisplay. First throws if no result has the target.
                    var quantIndex = viewModel.TubeResults[0].QuantificationResults.IndexOf(viewModel.TubeResults[0].QuantificationResults.First(r => r.Target == acqTarget));
                    // Target cells bind, through the containing GridRow, to the target name of the
                    // row's quantification result quantIndex (e.g. QuantificationResults[2]).
                    var bindingLabel =
                        new Ralsatra.Theme.Bindings.BindingRO
                            {
                                RelativeSource =
                                    new RelativeSource { AncestorType = typeof(GridRow), Mode = RelativeSourceMode.FindAncestor },
                                Path =
                                    new PropertyPath(
                                    StringFormatter.Format(CultureInfo.CurrentCulture, "DataContext.QuantificationResults[{0}].Target.Name", quantIndex))
                            };
                    // The cell template is built in code because its binding path contains
                    // quantIndex. Setting the error template to null suppresses the validation
                    // adornment on these text blocks.
                    var facTbl = new FrameworkElementFactory(typeof(TextBlock));
                    facTbl.SetBinding(TextBlock.TextProperty, bindingLabel);
                    facTbl.SetValue(Validation.ErrorTemplateProperty, null);
                    var dataTemplateTbl = new DataTemplate { DataType = typeof(GridRow), VisualTree = facTbl };

                    // An unbound column has no field to read, so its cells show only what the
                    // template binds.
                    var unboundColumn = new UnboundColumn
                    {
                        Title = Labels.ResultsTablesTubesView_Target_ColHeader,
                        Width = 100,
                        FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "DetailColumn{0}Target", quantIndex),
                        TitleTemplate = headerHorizontalTemplate,
                        CellContentTemplate = dataTemplateTbl,
                        ReadOnly = true
                    };
                    columns.Add(unboundColumn);
                    acquisitionColumn.ChildColumns.Add(unboundColumn);

                    // Cq, take-off and efficiency columns are read-only, unsortable and
                    // right-aligned. Their field names follow the same DetailColumn{quantIndex}
                    // pattern.
                    var columnCq = new Column
                    {
                        Title = Labels.ResultsTablesTubesView_Cq_ColHeader,
                        FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "DetailColumn{0}Cq", quantIndex),
                        Width = 50,
                        TitleTemplate = headerHorVertTemplate,
                        CellHorizontalContentAlignment = HorizontalAlignment.Right,
                        AllowSort = false,
                        ReadOnly = true
                    };
                    columns.Add(columnCq);
                    acquisitionColumn.ChildColumns.Add(columnCq);

                    var columnTakeOff = new Column
                    {
                        Title = Labels.ResultsTablesTubesView_TakeOff_ColHeader,
                        FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "DetailColumn{0}{1}", quantIndex, TakeOffFieldName),
                        Width = 60,
                        TitleTemplate = headerHorVertTemplate,
                        CellHorizontalContentAlignment = HorizontalAlignment.Right,
                        AllowSort = false,
                        ReadOnly = true
                    };
                    columns.Add(columnTakeOff);
                    acquisitionColumn.ChildColumns.Add(columnTakeOff);

                    var columnEfficiency = new Column
                    {
                        Title = Labels.ResultsTablesTubesView_Efficiency_ColHeader,
                        FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "DetailColumn{0}{1}", quantIndex, EfficiencyFieldName),
                        Width = 60,
                        TitleTemplate = headerHorVertTemplate,
                        CellHorizontalContentAlignment = HorizontalAlignment.Right,
                        AllowSort = false,
                        ReadOnly = true
                    };
                    columns.Add(columnEfficiency);
                    acquisitionColumn.ChildColumns.Add(columnEfficiency);

                    // The builder gets this view and the same quantIndex. Its columns are appended
                    // in the order returned, and each element is cast to Column by the foreach.
                    var dynamicColumns = _geneExpressionTubesDynamicColumnsBuilder.GetDynamicColumns(this, quantIndex);
                    foreach (Column dynamicColumn in dynamicColumns)
                    {
                        columns.Add(dynamicColumn);
                        acquisitionColumn.ChildColumns.Add(dynamicColumn);
                    }

                    // A melt peaks column is only added when melt acquisitions exist and some melt
                    // result has this acquisition's target. Its index is found the same way as
                    // quantIndex.
                    if (viewModel.NumberOfMeltAcquisitions > 0 && viewModel.TubeResults[0].MeltResults.Count > 0 && viewModel.TubeResults[0].MeltResults.Any(r => r.Target == acqTarget))
                    {
                        var meltResultIndex =
                            viewModel.TubeResults[0].MeltResults.IndexOf(viewModel.TubeResults[0].MeltResults.First(r => r.Target == acqTarget));

                        var columnMeltPeaks = new Column
                        {
                            Title = Labels.ResultsTablesTubesView_MeltPeaks_ColHeader,
                            FieldName = StringFormatter.Format(CultureInfo.CurrentCulture, "IndividualColumnMeltResults{0}", meltResultIndex),
                            Width = 150,
                            TitleTemplate = headerHorizontalTemplate,
                            AllowSort = false,
                            ReadOnly = true
                        };
                        columns.Add(columnMeltPeaks);
                        acquisitionColumn.ChildColumns.Add(columnMeltPeaks);
                    }
                }
            }

            var mergedTempPlateDetails = new MergedColumn
            {
                Title = Labels.ResultsTablesTubesView_RightPart_ColHeader,
                FieldName = PlateDetailsFieldName,
                TitleTemplate = FindResource(MergedHeaderTemplateKey) as DataTemplate
            };
            // The comment column is the only generated column without ReadOnly, so it can be
            // edited; its edit marker is hidden.
            var columnComment = new Column
                                   {
                                       Title = Labels.ResultsTablesTubesView_Comment_ColHeader,
                                       FieldName = CommentFieldName,
                                       MinWidth = 100,
                                       TitleTemplate = headerHorizontalTemplate,
                                       AllowSort = false, 
                                       ShowEditMarker = false
                                   };
            columns.Add(columnComment);
            mergedTempPlateDetails.ChildColumns.Add(columnComment);
            mergedHeader.MergedColumns.Add(mergedTempPlateDetails);
        }

        /// <summary>
        /// Builds the table only if it has not been built yet, the view is visible and there are
        /// tube results. Otherwise it does nothing and waits for the next AnalysisCompletedEvent or
        /// Loaded.
        /// </summary>
        private void CreateTable(EventArgs eventArgs)
        {
            var viewModel = ViewModel as IResultsTablesTubesViewModel;
            if (!_tableCreated && IsVisible)
            {
                if (viewModel.TubeResults.Any())
                {
                    // The flag is set and the handler unsubscribed before building, so a later
                    // analysis event cannot rebuild the columns.
                    _tableCreated = true;
                    var eventAggregator = _container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>();
                    eventAggregator.GetEvent<AnalysisCompletedEvent>().Unsubscribe(CreateTable);
                    // BeginInit and EndInit bracket the column generation and the items swap so
                    // the grid applies them together. Setting ItemsSource to null first forces a
                    // rebind even when TubeResults is the same collection as before.
                    TubesDataGrid.BeginInit();

                    if (!_initialized)
                    {
                        CreateAcquisitionTableColumns();
                        _initialized = true;
                    }
                    TubesDataGrid.ItemsSource = null;
                    TubesDataGrid.ItemsSource = viewModel.TubeResults;
                    TubesDataGrid.SelectedCellRanges.Clear();
                    TubesDataGrid.EndInit();

                    // Hiding the waiting animation here is what ends the loading state once data
                    // is bound.
                    WaitingAnimation.Visibility = Visibility.Hidden;
                    TubesDataGrid.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Shows the waiting animation, tries to build the table, and if the table exists (just
        /// built or built earlier) rebinds the rows. Task.Run only starts a pool thread that calls
        /// Dispatcher.Invoke, so the rebinding itself runs on the UI thread while this handler
        /// awaits.
        /// </summary>
        private async void MitavikViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            WaitingAnimation.Visibility = Visibility.Visible;
            TubesDataGrid.Visibility = Visibility.Visible;

            if (!_tableCreated)
            {
                CreateTable(EventArgs.Empty);
            }

            // Right after a first successful CreateTable this branch runs as well, so the rows are
            // bound a second time.
            if (_tableCreated)
            {
                Action updateAction = () => Dispatcher.Invoke(new Action(() =>
                    {
                        var viewModel = ViewModel as IResultsTablesTubesViewModel;

                        TubesDataGrid.ItemsSource = null;
                        TubesDataGrid.ItemsSource = viewModel.TubeResults;
                        TubesDataGrid.SelectedCellRanges.Clear();

                        WaitingAnimation.Visibility = Visibility.Hidden;
                        TubesDataGrid.Visibility = Visibility.Visible;
                    }));

                await Task.Run(updateAction);
            }
        }

        /// <summary>
        /// Commits any pending edit, then detaches the rows while the view is unloaded.
        /// _tableCreated stays true, so the next Loaded only rebinds and does not rebuild the
        /// columns.
        /// </summary>
        private void MitavikViewBase_Unloaded(object sender, RoutedEventArgs e)
        {
            TubesDataGrid.EndEdit();
            TubesDataGrid.BeginInit();
            TubesDataGrid.ItemsSource = null;
            TubesDataGrid.EndInit();
        }

        /// <summary>
        /// When a selection cell loses focus during an edit, the edit is ended at Background
        /// priority. This lets pending focus and input work finish before the value is committed.
        /// </summary>
        private void IsSelectedCell_LostFocus(object sender, RoutedEventArgs e)
        {
            if (TubesDataGrid.IsBeingEdited)
            {
                Action endEdit = () => TubesDataGrid.EndEdit();
                this.Dispatcher.BeginInvoke(endEdit, DispatcherPriority.Background);
            }
        }
    }
}
