/*
 * Draws reference-gene data as a line chart and turns it into PNG images. Once the view is loaded
 * it listens to its view model. Each time a change to PendingResultsUpdate arrives while that flag
 * is true, it rebuilds every series from TargetDataSeries and pads the Y-axis range. For the
 * clipboard, CreatePngImage builds a second view on the same view model, fills it and lays it out
 * at 1024 by 768, then captures its plot container, so the on-screen chart is not resized. For
 * reports, CreateImage lays out this view's own chart at 671 by 325 and returns the PNG as bytes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.Infrastructure.Utility;
using Visifire.Charts;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Miller", ApprovedOn = "2016-02-10")]
    public partial class ReferenceGenePlotView : MitavikViewBase, IReferenceGenePlotView
    {
        /// <summary>
        /// Logical size of the report image; UpdateUiForReport and CreateImage both use it, so
        /// layout and capture cover the same area.
        /// </summary>
        private const int ReportViewLogicalWidth = 671;
        private const int ReportViewLogicalHeight = 325;

        /// <summary>
        /// Logical size of the clipboard image, shared by the clone's layout pass and its capture.
        /// </summary>
        private const int CopyImageLogicalWidth = 1024;
        private const int CopyImageLogicalHeight = 768;

        /// <summary>
        /// Records whether OnViewModelPropertyChanged is attached, so OnViewUnloaded detaches it
        /// only after OnViewLoaded attached it.
        /// </summary>
        private bool _isViewModelEventsSubscribed;

        public ReferenceGenePlotView()
        {
            InitializeComponent();
        }

        private void ReferenceGenePlotView_OnLoaded(object sender, RoutedEventArgs e)
        {
            OnViewLoaded();
        }

        private void OnViewLoaded()
        {
            var referenceGenePlotViewModel = ViewModel as ReferenceGenePlotViewModel;

            if (referenceGenePlotViewModel != null)
            {
                // Nothing is attached when the view model is missing or of another type, so such a
                // view never redraws on its own.
                referenceGenePlotViewModel.PropertyChanged += OnViewModelPropertyChanged;
                _isViewModelEventsSubscribed = true;
            }
        }

        private void OnViewUnloaded()
        {
            var referenceGenePlotViewModel = ViewModel as ReferenceGenePlotViewModel;
            if (referenceGenePlotViewModel != null && _isViewModelEventsSubscribed)
            {
                referenceGenePlotViewModel.PropertyChanged -= OnViewModelPropertyChanged;
                _isViewModelEventsSubscribed = false;
            }
        }

        private void ReferenceGenePlotView_OnUnloaded(object sender, RoutedEventArgs e)
        {
            OnViewUnloaded();
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var referenceGenePlotViewModel = ViewModel as ReferenceGenePlotViewModel;
            if (referenceGenePlotViewModel != null)
            {
                // Reads the property name from a lambda rather than a string literal, so a rename
                // of PendingResultsUpdate is caught by the compiler.
                Expression<Func<bool>> propertyLamdaExpression = () => referenceGenePlotViewModel.PendingResultsUpdate;
                var memberExpression = (MemberExpression)propertyLamdaExpression.Body;
                var propertyName = memberExpression.Member.Name;

                // Redraws only for this one property, and only when it is true; other
                // notifications, and a change back to false, leave the chart as it is.
                if (args.PropertyName == propertyName && referenceGenePlotViewModel.PendingResultsUpdate)
                {
                    AddDataSeries(referenceGenePlotViewModel);
                }
            }
        }

        public void AddDataSeries(IReferenceGenePlotViewModel viewModel)
        {
            // Series are replaced on each call, never merged. With no target series the chart
            // stays empty and the Y-axis keeps its previous range.
            VisifireChart.Series.Clear();

            if (viewModel.TargetDataSeries.Any())
            {
                // The DataSeries style is looked up from the plot container's resources, so it
                // must be reachable there before any series is built.
                var style = (Style)PlotContainer.FindResource("DataSeries");

                foreach (var referenceGeneDataSeriesContainer in viewModel.TargetDataSeries)
                {
                    var dataSeries = new DataSeries
                    {
                        Name = referenceGeneDataSeriesContainer.Target.Name,
                        Style = style,
                        RenderAs = RenderAs.Line,
                        Bevel = false,
                        LineThickness = 1,
                        Color = referenceGeneDataSeriesContainer.Color,
                        MarkerColor = referenceGeneDataSeriesContainer.Color,
                        LightingEnabled = false,
                        AxisXType = AxisTypes.Primary,
                        DataPoints = CreateDataPointsFrom(referenceGeneDataSeriesContainer.DataPoints)
                    };
                    VisifireChart.Series.Add(dataSeries);
                }

                // Gathers the Y values of all series so one shared axis range fits every line; if
                // all series are empty, the axis is left unchanged.
                var values = viewModel.TargetDataSeries.SelectMany(x => x.DataPoints.Select(y => y.Yvalue)).ToList();

                if (values.Any())
                {
                    var min = values.Min();
                    var max = values.Max();
                    var delta = Math.Abs(max - min);

                    // A zero span would give an empty axis. All values equal to 3, for example,
                    // give the range 2 to 4.
                    if (Math.Abs(delta) < double.Epsilon)
                    {
                        min -= 1.0;
                        max += 1.0;
                    }
                    else
                    {
                        // Pads each side by a tenth of the span. Values from 2 to 7 give a span of
                        // 5, a pad of 0.5, and an axis from 1.5 to 7.5.
                        delta /= 10;
                        min -= delta;
                        max += delta;
                    }

                    ChartYAxisLabel.AxisMinimum = min;
                    ChartYAxisLabel.AxisMaximum = max;
                }
            }
        }

        private DataPointCollection CreateDataPointsFrom(System.Collections.Generic.IEnumerable<Dalsario.GeneExpressionPlugin.ContainerObject.IReferenceGenePlotDataPointContainer> plotDataPoints)
        {
            var dataPointCollection = new DataPointCollection();

            if (plotDataPoints != null)
            {
                // Points are sorted by X so the line is drawn left to right; OrderBy is stable, so
                // points with equal X keep their input order.
                var sortedDataSeries = plotDataPoints.ToList().OrderBy(o => o.Xvalue);

                foreach (var dataPoint in sortedDataSeries)
                {
                    var visifireDataPoint = new DataPoint
                    {
                        BorderThickness = new Thickness(3),
                        AxisXLabel = dataPoint.AxisXLabel,
                        XValue = dataPoint.Xvalue,
                        YValue = dataPoint.Yvalue,
                        Color = dataPoint.Color,
                        BorderColor = dataPoint.BorderColor,
                        ToolTipText = dataPoint.ToolTipText
                    };

                    switch (dataPoint.MarkerShapeType)
                    {
                        // Undefined, and any value not listed here, fall back to a circle marker,
                        // so each point gets a marker shape.
                        case Common.UserControls.MarkerShapeType.Undefined:
                        case Common.UserControls.MarkerShapeType.Circle:
                            visifireDataPoint.MarkerType = MarkerTypes.Circle;
                            break;
                        case Common.UserControls.MarkerShapeType.Square:
                            visifireDataPoint.MarkerType = MarkerTypes.Square;
                            break;
                        case Common.UserControls.MarkerShapeType.Cross:
                            visifireDataPoint.MarkerType = MarkerTypes.Cross;
                            break;
                        case Common.UserControls.MarkerShapeType.Diamond:
                            visifireDataPoint.MarkerType = MarkerTypes.Diamond;
                            break;
                        case Common.UserControls.MarkerShapeType.Triangle:
                            visifireDataPoint.MarkerType = MarkerTypes.Triangle;
                            break;
                        default:
                            visifireDataPoint.MarkerType = MarkerTypes.Circle;
                            break;
                    }

                    dataPointCollection.Add(visifireDataPoint);
                }
            }

            return dataPointCollection;
        }

        /// <summary>
        /// Turns off scrolling and animation before off-screen rendering; CreatePngImage applies
        /// this to the clone before it is laid out.
        /// </summary>
        public void ConfigureReportService()
        {
            VisifireChart.ScrollingEnabled = false;
            VisifireChart.AnimationEnabled = false;
            VisifireChart.AnimatedUpdate = false;
        }

        /// <summary>
        /// async void: the caller gets control back at the await, after the synchronous measure,
        /// arrange and layout pass; the rest finishes on a later LayoutUpdated.
        /// </summary>
        async void UpdateUiForCopyToClipboard()
        {
            PlotContainer.BeginInit();

            //WORKAROUND: for activating styles
            PlotContainer.EndInit();

            // The handler is attached before Measure and Arrange, so the LayoutUpdated raised by
            // this pass is the one awaited.
            var taskCompletionSource = AwaitForLayoutUpdated(PlotContainer);
            // The capture uses the same size, so it covers the area laid out here.
            var availableSize = new System.Windows.Size(CopyImageLogicalWidth, CopyImageLogicalHeight);
            PlotContainer.Measure(availableSize);
            PlotContainer.Arrange(new System.Windows.Rect(availableSize));

            // Forces the layout to complete now instead of on the dispatcher's next pass, so the
            // capture that follows sees arranged elements.
            PlotContainer.UpdateLayout();

            await taskCompletionSource.Task;
        }

        private TaskCompletionSource<bool> AwaitForLayoutUpdated(FrameworkElement element)
        {
            var taskCompletionSource = new TaskCompletionSource<bool>();
            EventHandler handler = null;
            // The handler removes itself before completing the task, because a second
            // LayoutUpdated would call SetResult again, and TaskCompletionSource throws on a
            // second SetResult.
            handler = (s, e) =>
            {
                element.LayoutUpdated -= handler;
                taskCompletionSource.SetResult(true);
            };
            element.LayoutUpdated += handler;

            return taskCompletionSource;
        }

        /// <summary>
        /// Unlike the clipboard path, this lays out the chart itself, at the report size and in
        /// place, and waits for no event.
        /// </summary>
        void UpdateUiForReport()
        {
            //Workaround for activating the styles.
            VisifireChart.BeginInit();
            VisifireChart.EndInit();
            VisifireChart.Measure(new System.Windows.Size(ReportViewLogicalWidth, ReportViewLogicalHeight));
            VisifireChart.Arrange(new System.Windows.Rect(0, 0, ReportViewLogicalWidth, ReportViewLogicalHeight));
            VisifireChart.UpdateLayout();
        }

        public BitmapFrame CreatePngImage()
        {
            // The cast throws if the view model is not a ReferenceGenePlotViewModel; the legends
            // are read from it below.
            var viewModel = (ReferenceGenePlotViewModel)ViewModel;
            // The clone shares the view model and copies the Y-axis title, so it draws the same
            // data while the visible view keeps its size. It is not placed in any window, so its
            // setup is driven by hand below.
            var cloneView = new ReferenceGenePlotView
            {
                ViewModel = ViewModel,
                DataContext = ViewModel,
                ChartYAxisLabel = { Title = ChartYAxisLabel.Title }
            };

            cloneView.OnViewLoaded();//Subscribe to VM events.
            cloneView.AddDataSeries((IReferenceGenePlotViewModel)cloneView.ViewModel);
            // The clone's legend is taken from the view model's TargetLegends, not from this
            // view's legend.
            cloneView.Legend.ItemsSource = viewModel.TargetLegends;
            cloneView.ConfigureReportService();
            cloneView.UpdateUiForCopyToClipboard();

            // Capture runs right after the clone's synchronous layout, at the same 1024 by 768
            // size.
            var bitmapFrame =
                BitmapFrame.Create(
                    ChartCopyHelper.CreatePngImage(cloneView.PlotContainer,
                        CopyImageLogicalWidth,
                        CopyImageLogicalHeight));

            cloneView.OnViewUnloaded();//Unsubscribe from VM events.

            return bitmapFrame;
        }

        public void SetLegendItemsSource(System.Collections.ObjectModel.ObservableCollection<Dalsario.GeneExpressionPlugin.ContainerObject.TargetLegend> legends)
        {
            Legend.ItemsSource = legends;
        }

        public void SetYAxisLabel(string title)
        {
            ChartYAxisLabel.Title = title;
        }

        /// <summary>
        /// Uses this view, not a clone, so the on-screen chart is measured and arranged at the
        /// report size before capture.
        /// </summary>
        public byte[] CreateImage()
        {
            UpdateUiForReport();
            using (var ms = new System.IO.MemoryStream())
            {
                var encoder = new PngBitmapEncoder();
                var frame =
                    BitmapFrame.Create(
                        ChartCopyHelper.CreatePngImage(PlotContainer,
                            ReportViewLogicalWidth,
                            ReportViewLogicalHeight));

                encoder.Frames.Add(frame);
                encoder.Save(ms);
                // Rewinds the stream after Save so the whole PNG is read into an array sized to
                // the stream length.
                ms.Position = 0;

                var pngFile = new byte[ms.Length];
                ms.Read(pngFile, 0, pngFile.Length);
                return pngFile;
            }
        }

        private void ContextMenu_CopyToClipboard_OnClick(object sender, RoutedEventArgs e)
        {
            // The clipboard receives the 1024 by 768 image from the clone, not the report-size
            // image.
            System.Windows.Clipboard.SetImage(CreatePngImage());
        }
    }
}
