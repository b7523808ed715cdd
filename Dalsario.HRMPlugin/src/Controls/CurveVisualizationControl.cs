namespace Dalsario.HRMPlugin.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    using Dalsario.HRMPlugin.ContainerObject;

    using BaseCurveVisualizationControl = Dalsario.Controls.CurveControl.CurveVisualizationControl;

    /// <summary>
    /// The curve control of the HRM graphs: the curve control of Dalsario.Controls that also shades
    /// the two normalization regions (start and end) of the shown target, and draws the chart
    /// border in a chosen color.
    /// </summary>
    public class CurveVisualizationControl : BaseCurveVisualizationControl, ICurveVisualizationControl
    {
        /// <summary>
        /// The normalization regions shaded in the chart (none when null).
        /// </summary>
        public static readonly DependencyProperty NormalizationRegionProperty = DependencyProperty.Register(
            "NormalizationRegion",
            typeof(NormalizationRegionContainer),
            typeof(CurveVisualizationControl),
            new PropertyMetadata(null, OnNormalizationRegionChanged));

        /// <summary>
        /// The color of the chart border.
        /// </summary>
        public static readonly DependencyProperty BorderColorChartProperty = DependencyProperty.Register(
            "BorderColorChart",
            typeof(Brush),
            typeof(CurveVisualizationControl),
            new PropertyMetadata(null, OnBorderColorChartChanged));

        /// <summary>
        /// The fill of a shaded region.
        /// </summary>
        private static readonly Brush RegionFill = new SolidColorBrush(Color.FromArgb(0x40, 0x80, 0x80, 0x80));

        /// <summary>
        /// The shading of the start region.
        /// </summary>
        private readonly Rectangle startRegionRectangle = new Rectangle { Fill = RegionFill, IsHitTestVisible = false };

        /// <summary>
        /// The shading of the end region.
        /// </summary>
        private readonly Rectangle endRegionRectangle = new Rectangle { Fill = RegionFill, IsHitTestVisible = false };

        /// <summary>
        /// Initializes a new instance of the <see cref="CurveVisualizationControl"/> class.
        /// </summary>
        public CurveVisualizationControl()
        {
            this.LayoutUpdated += (sender, args) => this.UpdateRegionShading();
        }

        /// <summary>
        /// Gets or sets the normalization regions shaded in the chart.
        /// </summary>
        public NormalizationRegionContainer NormalizationRegion
        {
            get { return (NormalizationRegionContainer)this.GetValue(NormalizationRegionProperty); }

            set { this.SetValue(NormalizationRegionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the chart border.
        /// </summary>
        public Brush BorderColorChart
        {
            get { return (Brush)this.GetValue(BorderColorChartProperty); }

            set { this.SetValue(BorderColorChartProperty, value); }
        }

        /// <summary>
        /// Gets the lower left corner of the values shown: the current zoom, else the value range.
        /// </summary>
        public Point ScaledMinPoint
        {
            get { return this.CurrentZoom != null ? this.CurrentZoom.Item1 : this.ValueRangeMin; }
        }

        /// <summary>
        /// Gets the upper right corner of the values shown: the current zoom, else the value range.
        /// </summary>
        public Point ScaledMaxPoint
        {
            get { return this.CurrentZoom != null ? this.CurrentZoom.Item2 : this.ValueRangeMax; }
        }

        /// <summary>
        /// Follows the changes of the region's bounds.
        /// </summary>
        private static void OnNormalizationRegionChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            var oldRegion = args.OldValue as INotifyPropertyChanged;
            if (oldRegion != null)
            {
                oldRegion.PropertyChanged -= control.OnRegionPropertyChanged;
            }

            var newRegion = args.NewValue as INotifyPropertyChanged;
            if (newRegion != null)
            {
                newRegion.PropertyChanged += control.OnRegionPropertyChanged;
            }

            control.UpdateRegionShading();
        }

        /// <summary>
        /// Draws the border of the control in the new color.
        /// </summary>
        private static void OnBorderColorChartChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.BorderBrush = (Brush)args.NewValue;
            control.BorderThickness = new Thickness(control.BorderThicknessChart);
        }

        /// <summary>
        /// Redraws the shading when a bound changed.
        /// </summary>
        private void OnRegionPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            this.UpdateRegionShading();
        }

        /// <summary>
        /// Places the two shaded rectangles over the plot, from the regions' temperatures mapped
        /// onto the width of the plot for the values shown.
        /// </summary>
        private void UpdateRegionShading()
        {
            var overlay = this.FindName("overlayCanvas") as Canvas;
            if (overlay == null)
            {
                return;
            }

            var region = this.NormalizationRegion;
            var minimum = this.ScaledMinPoint;
            var maximum = this.ScaledMaxPoint;
            var visible = region != null && this.Visibility == Visibility.Visible && maximum.X > minimum.X && overlay.ActualWidth > 0;

            this.PlaceRegion(overlay, this.startRegionRectangle, visible ? region.StartRegionFrom : null, visible ? region.StartRegionTo : null, minimum.X, maximum.X);
            this.PlaceRegion(overlay, this.endRegionRectangle, visible ? region.EndRegionFrom : null, visible ? region.EndRegionTo : null, minimum.X, maximum.X);
        }

        /// <summary>
        /// Places one shaded rectangle, or hides it when a bound is missing.
        /// </summary>
        private void PlaceRegion(Canvas overlay, Rectangle rectangle, double? from, double? to, double minimumX, double maximumX)
        {
            if (!overlay.Children.Contains(rectangle))
            {
                overlay.Children.Add(rectangle);
            }

            if (!from.HasValue || !to.HasValue)
            {
                rectangle.Visibility = Visibility.Collapsed;
                return;
            }

            var scale = overlay.ActualWidth / (maximumX - minimumX);
            var left = Math.Max(0, (Math.Min(from.Value, to.Value) - minimumX) * scale);
            var right = Math.Min(overlay.ActualWidth, (Math.Max(from.Value, to.Value) - minimumX) * scale);

            rectangle.Visibility = right > left ? Visibility.Visible : Visibility.Collapsed;
            Canvas.SetLeft(rectangle, left);
            Canvas.SetTop(rectangle, 0);
            rectangle.Width = Math.Max(0, right - left);
            rectangle.Height = overlay.ActualHeight;
        }
    }
}
