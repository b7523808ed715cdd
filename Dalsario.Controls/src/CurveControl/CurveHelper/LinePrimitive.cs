namespace Dalsario.Controls.CurveControl.CurveHelper
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Called when the user has dragged a threshold line to a new position.
    /// </summary>
    /// <param name="sender">The dragged line.</param>
    /// <param name="point">The mouse position in chart values.</param>
    public delegate void ThresholdUpdatedHandler(LinePrimitive sender, Point point);

    /// <summary>
    /// A straight line between two chart values, used for the threshold lines of the curve control.
    /// While the mouse is over it, it is the chart's active primitive, and a press on it starts a
    /// drag that reports each new mouse position in chart values.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class LinePrimitive : ChartPrimitive
    {
        /// <summary>
        /// The <see cref="DependencyProperty"/> of <see cref="StartPoint"/>.
        /// </summary>
        public static readonly DependencyProperty StartPointProperty = DependencyProperty.Register(
            "StartPoint", typeof(Point), typeof(LinePrimitive), new FrameworkPropertyMetadata(new Point(), FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// The <see cref="DependencyProperty"/> of <see cref="EndPoint"/>.
        /// </summary>
        public static readonly DependencyProperty EndPointProperty = DependencyProperty.Register(
            "EndPoint", typeof(Point), typeof(LinePrimitive), new FrameworkPropertyMetadata(new Point(), FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// The <see cref="DependencyProperty"/> of <see cref="LineThickness"/>.
        /// </summary>
        public static readonly DependencyProperty LineThicknessProperty = DependencyProperty.Register(
            "LineThickness", typeof(double), typeof(LinePrimitive), new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// The <see cref="DependencyProperty"/> of <see cref="LineStyle"/>.
        /// </summary>
        public static readonly DependencyProperty LineStyleProperty = DependencyProperty.Register(
            "LineStyle", typeof(DashStyle), typeof(LinePrimitive), new FrameworkPropertyMetadata(DashStyles.Solid, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Extra width, in pixels, of the band around the line that takes the mouse.
        /// </summary>
        private const double HitBandWidth = 7.0;

        /// <summary>
        /// The chart the line belongs to.
        /// </summary>
        private readonly ICurveControl owner;

        /// <summary>
        /// See <see cref="Threshold"/>.
        /// </summary>
        private double threshold;

        /// <summary>
        /// See <see cref="TooltipFormat"/>.
        /// </summary>
        private string tooltipFormat = "{0}";

        /// <summary>
        /// Whether the line is being dragged.
        /// </summary>
        private bool isDragging;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinePrimitive"/> class.
        /// </summary>
        /// <param name="startPoint">The start of the line in chart values.</param>
        /// <param name="endPoint">The end of the line in chart values.</param>
        /// <param name="owner">The chart the line belongs to.</param>
        public LinePrimitive(Point startPoint, Point endPoint, ICurveControl owner)
        {
            this.owner = owner;
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
            this.LineStyleThickness = 1.0;
            this.LineThicknessHighlighted = 2.0;
            this.Orientation = Orientation.Horizontal;
        }

        /// <summary>
        /// Raised while the line is dragged, with the mouse position in chart values.
        /// </summary>
        public event ThresholdUpdatedHandler UpdateThresholdEventHandler;

        /// <summary>
        /// Gets or sets the start of the line in chart values.
        /// </summary>
        public Point StartPoint
        {
            get { return (Point)this.GetValue(StartPointProperty); }
            set { this.SetValue(StartPointProperty, value); }
        }

        /// <summary>
        /// Gets or sets the end of the line in chart values.
        /// </summary>
        public Point EndPoint
        {
            get { return (Point)this.GetValue(EndPointProperty); }
            set { this.SetValue(EndPointProperty, value); }
        }

        /// <summary>
        /// Gets or sets the width of the drawn line in pixels.
        /// </summary>
        public double LineThickness
        {
            get { return (double)this.GetValue(LineThicknessProperty); }
            set { this.SetValue(LineThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the normal width, which the chart restores after highlighting.
        /// </summary>
        public double LineStyleThickness { get; set; }

        /// <summary>
        /// Gets or sets the width while the line is highlighted.
        /// </summary>
        public double LineThicknessHighlighted { get; set; }

        /// <summary>
        /// Gets or sets the dash pattern of the line.
        /// </summary>
        public DashStyle LineStyle
        {
            get { return (DashStyle)this.GetValue(LineStyleProperty); }
            set { this.SetValue(LineStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the line is horizontal (a threshold of Y) or vertical (of X).
        /// </summary>
        public Orientation Orientation { get; set; }

        /// <summary>
        /// Gets or sets the format of the tooltip, applied to <see cref="Threshold"/>.
        /// </summary>
        public string TooltipFormat
        {
            get
            {
                return this.tooltipFormat;
            }

            set
            {
                this.tooltipFormat = value;
                this.UpdateToolTip();
            }
        }

        /// <summary>
        /// Gets or sets the threshold value the line stands for (shown in the tooltip).
        /// </summary>
        public double Threshold
        {
            get
            {
                return this.threshold;
            }

            set
            {
                this.threshold = value;
                this.UpdateToolTip();
            }
        }

        /// <summary>
        /// Makes the line the chart's active primitive, unless a drag is running.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The mouse arguments.</param>
        public void OnMouseEnter(object sender, MouseEventArgs e)
        {
            if (!this.isDragging && this.owner != null)
            {
                this.owner.SetActivePrimitive(this);
            }
        }

        /// <summary>
        /// Releases the chart's active primitive, unless a drag is running.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The mouse arguments.</param>
        public void OnMouseLeave(object sender, MouseEventArgs e)
        {
            if (!this.isDragging && this.owner != null && this.owner.ActivePrimitive == this)
            {
                this.owner.ResetActivePrimitive(this);
            }
        }

        /// <summary>
        /// Starts a drag when the press is on this line.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The mouse arguments.</param>
        /// <returns>True when the drag started, so the chart neither pans nor zooms.</returns>
        public override bool OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!this.IsMouseOver || !this.CaptureMouse())
            {
                return false;
            }

            this.isDragging = true;
            this.LineThickness = this.LineThicknessHighlighted;
            e.Handled = true;
            return true;
        }

        /// <summary>
        /// Ends a drag.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The mouse arguments.</param>
        public override void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!this.isDragging)
            {
                return;
            }

            this.isDragging = false;
            this.ReleaseMouseCapture();
            this.LineThickness = this.LineStyleThickness;

            if (!this.IsMouseOver && this.owner != null)
            {
                this.owner.ResetActivePrimitive(this);
            }
        }

        /// <summary>
        /// Reports the mouse position while dragging.
        /// </summary>
        /// <param name="e">The mouse arguments.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (!this.isDragging || this.owner == null)
            {
                return;
            }

            Point point;
            if (this.owner.CalculateMousePosition(e, out point))
            {
                var handler = this.UpdateThresholdEventHandler;
                if (handler != null)
                {
                    handler(this, point);
                }
            }
        }

        /// <summary>
        /// Ends a drag whose mouse capture was lost.
        /// </summary>
        /// <param name="e">The mouse arguments.</param>
        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);
            this.isDragging = false;
        }

        /// <summary>
        /// Draws the line in pixels of the zoom transform, over a transparent band that takes the
        /// mouse.
        /// </summary>
        /// <param name="drawingContext">The drawing context.</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            var matrix = this.ZoomTransformMatrix != null ? this.ZoomTransformMatrix.Matrix : Matrix.Identity;
            var start = matrix.Transform(this.StartPoint);
            var end = matrix.Transform(this.EndPoint);

            if (!IsDrawable(start) || !IsDrawable(end))
            {
                return;
            }

            drawingContext.DrawLine(new Pen(Brushes.Transparent, this.LineThickness + HitBandWidth), start, end);

            var pen = new Pen(new SolidColorBrush(this.LineColor), this.LineThickness) { DashStyle = this.LineStyle ?? DashStyles.Solid };
            drawingContext.DrawLine(pen, start, end);
        }

        /// <summary>
        /// Whether a transformed point can be drawn.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>False for NaN or infinite coordinates.</returns>
        private static bool IsDrawable(Point point)
        {
            return !double.IsNaN(point.X) && !double.IsNaN(point.Y) && !double.IsInfinity(point.X) && !double.IsInfinity(point.Y);
        }

        /// <summary>
        /// Shows the threshold in the tooltip with <see cref="TooltipFormat"/>.
        /// </summary>
        private void UpdateToolTip()
        {
            if (string.IsNullOrEmpty(this.tooltipFormat) || double.IsNaN(this.threshold))
            {
                this.ToolTip = null;
                return;
            }

            this.ToolTip = string.Format(CultureInfo.CurrentCulture, this.tooltipFormat, this.threshold);
        }
    }
}
