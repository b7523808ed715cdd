/*
 * Draws relative-quantity results as a Visifire chart, with min/max error bars, and renders that
 * chart as PNG images for the clipboard and for reports. When the view loads, it subscribes to the
 * view model's PropertyChanged event and sets PendingResultsUpdate. A later change of that
 * property triggers AddDataSeries, which clears the chart and then rebuilds it. The image methods
 * disable scrolling and animation, force a fixed-size layout, and pass PlotContainer to
 * ChartCopyHelper. The copy path works on a temporary view so that the displayed chart keeps its
 * size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.Infrastructure.Converter;
using Dalsario.Infrastructure.Utility;
using Visifire.Charts;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Morgan", ApprovedOn = "2016-02-10")]
    public partial class RelativeQuantityPlotView : MitavikViewBase, IRelativeQuantityPlotView
    {
        
        /// <summary>
        /// Pixel size of the image that CreateImage produces for reports.
        /// </summary>
        private const int ReportImageWidthSmall = 671;


        private const int ReportImageHeightSmall = 325;

        /// <summary>
        /// Pixel size of the image that CreatePngImage produces for the clipboard.
        /// </summary>
        private const int ClipboardImageWidth = 1024;
       

        private const int ClipboardImageHeight = 768;

        /// <summary>
        /// Decimal places that SetYAxisLabelFormat keeps before it checks whether the y-range is
        /// effectively zero.
        /// </summary>
        private const int RoundingDigits = 2;
        
        /// <summary>
        /// Serves as the zero threshold in SetYAxisLabelFormat and as the single value
        /// GetValidYvalues returns for an empty list.
        /// </summary>
        private const double NoValueDefault = 0.0;

        /// <summary>
        /// Half the distance between adjacent x slots, so a separator placed at x + 0.5 sits midway
        /// between two bars.
        /// </summary>
        private const double Xmin = 0.5;

        /// <summary>
        /// Half-width of an error-bar whisker: the whisker for x = 3 spans 2.8 to 3.2.
        /// </summary>
        private const double Offset = .2;

        private const string MixedLabelFormat = "00E+00";

        /// <summary>
        /// Scrolling is turned on only when the bar series has more than this many points.
        /// </summary>
        private const int DefaultScrollDataPoints = 20;

        /// <summary>
        /// Records whether the Loaded handler subscribed, so the Unloaded handler only detaches and
        /// resets flags after a real subscription.
        /// </summary>
        private bool _subscriptionEstablished;

        /// <summary>
        /// A single converter instance is reused for the border and fill brushes of every data
        /// point.
        /// </summary>
        private readonly RgbColorToSolidColorBrushConverter _rgbColorToSolidColorBrushConverter = new RgbColorToSolidColorBrushConverter();

        /// <summary>
        ///     Create a new instance.
        /// </summary>
        public RelativeQuantityPlotView()
        {
            InitializeComponent();
        }

        #region Event handlers

        private void RelativeQuantityPlotView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The view only takes part if its ViewModel implements IRelativeQuantityPlotViewModel;
            // otherwise loading has no effect.
            var castedViewModel = ViewModel as IRelativeQuantityPlotViewModel;
            if (castedViewModel != null)
            {
                castedViewModel.IsViewLoaded = true;
                // The handler is attached before PendingResultsUpdate is set to true. If that
                // setter raises PropertyChanged, the chart is drawn right away through
                // ViewModelOnPropertyChanged.
                castedViewModel.PropertyChanged += ViewModelOnPropertyChanged;
                castedViewModel.PendingResultsUpdate = true;
                _subscriptionEstablished = true;
            }
        }

        private void RelativeQuantityPlotView_OnUnloaded(object sender, RoutedEventArgs e)
        {
            var castedViewModel = ViewModel as IRelativeQuantityPlotViewModel;
            if (castedViewModel != null && _subscriptionEstablished == true)
            {
                castedViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                // The flags are reset so that the view model does not treat an unloaded view as
                // ready for results.
                castedViewModel.PendingResultsUpdate = false;
                castedViewModel.IsViewLoaded = false;
                _subscriptionEstablished = false;
            }
        }

        /// <summary>
        ///     The event handler to re-create the chart or pending results to avoid multithreading issue in UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var castedViewModel = ViewModel as IRelativeQuantityPlotViewModel;
            // Any other property change is ignored while no update is pending.
            if (castedViewModel == null || !castedViewModel.PendingResultsUpdate)
            {
                return;
            }
            // Takes the property name from an expression tree instead of a string literal, so that
            // the comparison follows a rename of PendingResultsUpdate.
            Expression<Func<bool>> propertyExpression = () => castedViewModel.PendingResultsUpdate;
            var memberExpression = (MemberExpression)propertyExpression.Body;
            var propertyName = memberExpression.Member.Name;
            if (args.PropertyName == propertyName)
            {
                // The flag is cleared before redrawing, so a change event raised during
                // AddDataSeries does not start a second rebuild.
                castedViewModel.PendingResultsUpdate = false;
                AddDataSeries(castedViewModel);
                if (VisifireChart.Series.Count > 0)
                {
                    // Scrolling depends on the number of bars, not on the number of series: 21 or
                    // more bars enable it.
                    VisifireChart.ScrollingEnabled = dataSeries.DataPoints.Count > DefaultScrollDataPoints;
                }
                VisifireChart.UpdateLayout();
            }
        }

        #endregion

        #region Chart creation




        #region Chart rendering
        /// <summary>
        ///     Generate the chart using visifire plotter
        /// </summary>
        /// <param name="viewModel"></param>
        public void AddDataSeries(IRelativeQuantityPlotViewModel viewModel)
        {
            // Every rebuild starts from an empty chart, so repeated updates never stack points or
            // trend lines.
            ClearDataSeries();
            if (viewModel.ResultsContainers.Count == 0)
            {
                return;
            }
            // PlotResults returns the separator drawn after the last group. Removing it leaves
            // separators only between groups.
            TrendLine lastTrend = PlotResults(viewModel.ResultsContainers);
            if (lastTrend != null)
            {
                VisifireChart.TrendLines.Remove(lastTrend);
            }
            // With a single bar there is no zero line, and the trailing error-bar points stay in
            // place.
            if (dataSeries.DataPoints.Count > 1)
            {
                AddZeroTrendLine();
            }
            if (errorBars.DataPoints.Count > 0)
            {
                // SetYAxisLabelFormat is only called when error-bar points exist, since it reads
                // their Y values.
                SetYAxisLabelFormat();
            }
        }

        private TrendLine PlotResults(IEnumerable<RelativeQuantityPlotDataContainer> results)
        {
            TrendLine lastTrend = null;
            // xValueCount runs on across all groups. Groups with 2 and then 3 valid values get x =
            // 1, 2 and 3, 4, 5, with separators at 2.5 and 5.5.
            int xValueCount = 0;
            foreach (var result in results)
            {
                bool validData = false;
                // Entries without an RqValue get no x slot and no bar.
                IEnumerable<RelativeQuantityDataContainer> validDataValues = result.Results.Where(r => r.RqValue.HasValue);
                foreach (var value in validDataValues)
                {
                    validData = true;
                    xValueCount++;

                    AddDataToChart(result, value, xValueCount);
                }
                // A group whose entries all lack RqValue adds no separator, so empty groups leave
                // no extra line.
                if (validData)
                {
                    lastTrend = AddSeparatorLine(xValueCount);
                }
            }
            return lastTrend;
        }

        private void AddDataToChart(RelativeQuantityPlotDataContainer result, RelativeQuantityDataContainer value, int xValueCount)
        {
            // Only entries filtered on RqValue.HasValue reach this method, so Value does not throw
            // here.
            var yValue = value.RqValue.Value;
            // The bar point has no XValue. It is labelled with the group name, so every bar in a
            // group shows the same axis label.
            var dataPoint = new DataPoint
            {
                AxisXLabel = result.Name,
                YValue = yValue,
                BorderColor = (Brush)_rgbColorToSolidColorBrushConverter.Convert(value.BorderColor, typeof(SolidColorBrush), null, CultureInfo.CurrentUICulture),
                Color = (Brush)_rgbColorToSolidColorBrushConverter.Convert(value.ContentColor, typeof(SolidColorBrush), null, CultureInfo.CurrentUICulture),
                BorderThickness = new Thickness(3),
                ToolTipText = value.ToolTipText
            };

            dataSeries.DataPoints.Add(dataPoint);
            if (value.RqValue != null)
            {
                // The vertical part of the error bar runs from RqMax to RqMin at the bar's x. A
                // missing bound becomes 0 through GetValueOrDefault.
                var dataPoint1 = new DataPoint
                {
                    XValue = xValueCount,
                    Color = Brushes.Black,
                    ToolTipText = null,
                    YValue = value.RqMax.GetValueOrDefault(),
                };
                var dataPoint2 = new DataPoint
                {
                    XValue = xValueCount,
                    Color = Brushes.Black,
                    ToolTipText = null,
                    YValue = value.RqMin.GetValueOrDefault(),
                };
                // This point has no YValue assigned and closes this bar's segment in errorBars at
                // x + 0.5. For x = 3 the series holds 3@max, 3@min and 3.5.
                var dataPoint3 = new DataPoint
                {
                    XValue = xValueCount + Xmin,
                    ToolTipText = null
                };
                errorBars.DataPoints.Add(dataPoint1);
                errorBars.DataPoints.Add(dataPoint2);
                errorBars.DataPoints.Add(dataPoint3);
                // The top whisker for x = 3 is the sequence 2.5 (no Y), 2.8@max, 3.2@max, 3.5 (no
                // Y).
                var dataPoint5 = new DataPoint
                {
                    XValue = xValueCount - Xmin,
                    ToolTipText = null,
                };
                var dataPoint6 = new DataPoint
                {
                    XValue = xValueCount - Offset,
                    Color = Brushes.Black,
                    ToolTipText = null,
                    YValue = dataPoint1.YValue
                };
                var dataPoint7 = new DataPoint
                {
                    XValue = xValueCount + Offset,
                    Color = Brushes.Black,
                    ToolTipText = null,
                    YValue = dataPoint1.YValue
                };
                var dataPoint8 = new DataPoint
                {
                    XValue = xValueCount + Xmin,
                    ToolTipText = null
                };
                errorBarsTop.DataPoints.Add(dataPoint5);
                errorBarsTop.DataPoints.Add(dataPoint6);
                errorBarsTop.DataPoints.Add(dataPoint7);
                errorBarsTop.DataPoints.Add(dataPoint8);
                // The bottom whisker has no leading Y-less point: 2.8@min, 3.2@min, then 3.5 (no
                // Y).
                var dataPoint9 = new DataPoint
                {
                    XValue = xValueCount - Offset,
                    Color = Brushes.Black,
                    ToolTipText = null,
                    YValue = dataPoint2.YValue
                };
                var dataPoint10 = new DataPoint
                {
                    XValue = xValueCount + Offset,
                    Color = Brushes.Black,
                    ToolTipText = null,
                    YValue = dataPoint2.YValue
                };
                var dataPoint11 = new DataPoint
                {
                    XValue = xValueCount + Xmin,
                    ToolTipText = null
                };
                errorBarsBottom.DataPoints.Add(dataPoint9);
                errorBarsBottom.DataPoints.Add(dataPoint10);
                errorBarsBottom.DataPoints.Add(dataPoint11);
            }
        }

        private void SetYAxisLabelFormat()
        {
            // Both bounds of every error bar are taken into account, so the range covers each
            // RqMin and RqMax plotted, with NaN values left out.
            var yValues = GetValidYvalues(errorBars.DataPoints);
            var minimumVal = yValues.Min();
            var maximumVal = yValues.Max();
            // Both rounded magnitudes must be below the threshold. Min 0.003 and max 0.004 both
            // round to 0.00, so scientific labels are used. A max of 1.5 keeps the default format.
            if (Math.Round(Math.Abs(minimumVal), RoundingDigits) - NoValueDefault < double.Epsilon &&
                Math.Round(Math.Abs(maximumVal), RoundingDigits) - NoValueDefault < double.Epsilon)
            {
                ChartYAxisLabel.ValueFormatString = MixedLabelFormat;
            }
            else
            {
                ChartYAxisLabel.ValueFormatString = string.Empty;
            }
        }

        private void AddZeroTrendLine()
        {
            // A horizontal gray line at y = 0 marks the baseline between up- and down-regulated
            // values.
            VisifireChart.TrendLines.Add(new TrendLine
            {
                Orientation = Orientation.Horizontal,
                Value = 0,
                LineColor = Brushes.Gray,
                LineThickness = 1,
                LineStyle = LineStyles.Solid
            });

            // The last point of each error series is dropped, which is the Y-less x + 0.5 point of
            // the final bar. LastOrDefault returns null on an empty list.
            errorBars.DataPoints.Remove(errorBars.DataPoints.LastOrDefault());
            errorBarsTop.DataPoints.Remove(errorBarsTop.DataPoints.LastOrDefault());
            errorBarsBottom.DataPoints.Remove(errorBarsBottom.DataPoints.LastOrDefault());
        }

        private void ClearDataSeries()
        {
            // The bar series and all three error-bar series are cleared together, because
            // AddDataToChart fills them in step.
            dataSeries.DataPoints.Clear();
            errorBars.DataPoints.Clear();
            errorBarsTop.DataPoints.Clear();
            errorBarsBottom.DataPoints.Clear();
            VisifireChart.TrendLines.Clear();
        }

        private List<double> GetValidYvalues(IList<IDataPoint> dataPoints)
        {
            // An empty or null list gives { 0 }, so Min and Max in the caller have a value to work
            // on.
            if (dataPoints == null || !dataPoints.Any())
            {
                return new List<double> { NoValueDefault };
            }
            // NaN Y values are dropped, so they never become the minimum or maximum.
            var noNaNDataPoints = dataPoints.Where(dataPoint => !double.IsNaN(dataPoint.YValue)).ToList();
            var allDataPoints = noNaNDataPoints.Select(datapoint => datapoint.YValue).ToList();
            return allDataPoints;
        }

        private TrendLine AddSeparatorLine(double xValueCount)
        {
            // The vertical line sits half a slot to the right of the group's last bar: after x = 2
            // it is drawn at 2.5.
            var trend = new TrendLine
            {
                Orientation = Orientation.Vertical,
                Value = xValueCount + Xmin,
                LineColor = Brushes.Gray,
                LineThickness = 1,
                LineStyle = LineStyles.Solid
            };
            VisifireChart.TrendLines.Add(trend);
            return trend;
        }
        #endregion
        #endregion

        #region Copy Paste and Export for report
        /// <summary>
        ///     Configure the chart for print
        /// </summary>
        public void ConfigureReportService()
        {

            // Turning off scrolling and animation makes the whole chart render in its final state
            // within a single layout pass.
            VisifireChart.ScrollingEnabled = false;
            VisifireChart.AnimationEnabled = false;
            VisifireChart.AnimatedUpdate = false;
        }

        private TaskCompletionSource<bool> AwaitForLayoutUpdated(FrameworkElement element)
        {
            var taskCompletionSource = new TaskCompletionSource<bool>();
            // The handler removes itself from LayoutUpdated before it completes the task, so it
            // runs at most once and SetResult is not called twice.
            EventHandler handler = null;
            handler = (s, e) =>
            {
                element.LayoutUpdated -= handler;
                taskCompletionSource.SetResult(true);
            };
            element.LayoutUpdated += handler;
            return taskCompletionSource;
        }

        private async void UpdateUiForReport()
        {
            PlotContainer.BeginInit();
            PlotContainer.EndInit();
            // The handler is registered before Measure, Arrange and UpdateLayout, so the layout
            // pass that these calls cause is not missed.
            var layoutUpdated = AwaitForLayoutUpdated(PlotContainer);

            // The container is forced to the report size, 671 x 325, which matches what
            // CreateImage asks ChartCopyHelper to render.
            var newSize = new Size(ReportImageWidthSmall, ReportImageHeightSmall);
            PlotContainer.Measure(newSize);
            PlotContainer.Arrange(new Rect(newSize));
            PlotContainer.UpdateLayout();
            await layoutUpdated.Task;
        }

        private async void UpdateUiForCopyToClipboard()
        {
            PlotContainer.BeginInit();
            PlotContainer.EndInit();
            var layoutUpdated = AwaitForLayoutUpdated(PlotContainer);
            // Same sequence as UpdateUiForReport, but at the clipboard size of 1024 x 768 used by
            // CreatePngImage.
            var newSize = new Size(ClipboardImageWidth, ClipboardImageHeight);
            PlotContainer.Measure(newSize);
            PlotContainer.Arrange(new Rect(newSize));
            PlotContainer.UpdateLayout();
            await layoutUpdated.Task;
        }

        public BitmapFrame CreatePngImage()
        {
            // DON'T UPDATE ORIGINAL VIEW - take new instance to avoid resizing
            var temporaryView = new RelativeQuantityPlotView
            {
                ViewModel = ViewModel,
                DataContext = ViewModel,
                ChartYAxisLabel = { Title = ChartYAxisLabel.Title }
            };
            // The temporary view is filled directly from the shared view model, without waiting
            // for a property change.
            temporaryView.AddDataSeries((IRelativeQuantityPlotViewModel)temporaryView.ViewModel);
            temporaryView.ConfigureReportService();
            temporaryView.UpdateUiForCopyToClipboard();
            // The image is taken from the temporary view's container, so the displayed chart's
            // size and layout are not changed.
            return BitmapFrame.Create(ChartCopyHelper.CreatePngImage(temporaryView.PlotContainer,ClipboardImageWidth,ClipboardImageHeight));
        }

        public void SetYAxisLabel(string title)
        {
            // The title stored here is also copied into the temporary view that CreatePngImage
            // renders.
            ChartYAxisLabel.Title = title;
        }

        public byte[] CreateImage()
        {
            // Unlike CreatePngImage, this method resizes the displayed PlotContainer itself to the
            // report size.
            UpdateUiForReport();
            using (var stream = new MemoryStream())
            {
                var bitmap = new PngBitmapEncoder();
                var bitmapFrame = BitmapFrame.Create(ChartCopyHelper.CreatePngImage(PlotContainer, ReportImageWidthSmall, ReportImageHeightSmall));
                bitmap.Frames.Add(bitmapFrame);
                bitmap.Save(stream);
                // The stream is rewound after Save, so the following Read copies the encoded PNG
                // from its first byte.
                stream.Position = 0;
                var data = new byte[stream.Length];
                stream.Read(data, 0, data.Length);
                return data;
            }
        }
        #endregion
    }
}
