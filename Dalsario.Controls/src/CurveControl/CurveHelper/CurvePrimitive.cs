namespace Dalsario.Controls.CurveControl.CurveHelper
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// One curve of the curve control: its points in chart values, drawn as a polyline or a smooth
    /// Bezier curve in pixels of the zoom transform (so the line width does not scale with the zoom).
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CurvePrimitive : ChartPrimitive
    {
        /// <summary>
        /// The <see cref="DependencyProperty"/> of <see cref="LineThickness"/>.
        /// </summary>
        public static readonly DependencyProperty LineThicknessProperty = DependencyProperty.Register(
            "LineThickness", typeof(double), typeof(CurvePrimitive), new FrameworkPropertyMetadata(0.8, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// The <see cref="DependencyProperty"/> of <see cref="LineStyle"/>.
        /// </summary>
        public static readonly DependencyProperty LineStyleProperty = DependencyProperty.Register(
            "LineStyle", typeof(LineDashStyle), typeof(CurvePrimitive), new FrameworkPropertyMetadata(LineDashStyle.Solid, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// The <see cref="DependencyProperty"/> of <see cref="DrawBezier"/>.
        /// </summary>
        public static readonly DependencyProperty DrawBezierProperty = DependencyProperty.Register(
            "DrawBezier", typeof(bool), typeof(CurvePrimitive), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Initializes a new instance of the <see cref="CurvePrimitive"/> class.
        /// </summary>
        /// <param name="points">The points in chart values; the list is shared, not copied.</param>
        public CurvePrimitive(IList<Point> points)
        {
            this.Points = points ?? new List<Point>();
            this.LineStyleThickness = 0.8;
        }

        /// <summary>
        /// Gets the points of the curve in chart values.
        /// </summary>
        public IList<Point> Points { get; private set; }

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
        /// Gets or sets the dash pattern.
        /// </summary>
        public LineDashStyle LineStyle
        {
            get { return (LineDashStyle)this.GetValue(LineStyleProperty); }
            set { this.SetValue(LineStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the curve is drawn smooth (Bezier) instead of as a polyline.
        /// </summary>
        public bool DrawBezier
        {
            get { return (bool)this.GetValue(DrawBezierProperty); }
            set { this.SetValue(DrawBezierProperty, value); }
        }

        /// <summary>
        /// Redraws with the current points and transform (the chart calls this after changing them).
        /// </summary>
        public override void Freeze()
        {
            this.InvalidateVisual();
        }

        /// <summary>
        /// Draws the curve.
        /// </summary>
        /// <param name="drawingContext">The drawing context.</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            var matrix = this.ZoomTransformMatrix != null ? this.ZoomTransformMatrix.Matrix : Matrix.Identity;
            var pixels = this.Points
                .Select(matrix.Transform)
                .Where(p => !double.IsNaN(p.X) && !double.IsNaN(p.Y) && !double.IsInfinity(p.X) && !double.IsInfinity(p.Y))
                .ToList();

            if (pixels.Count < 2)
            {
                return;
            }

            var geometry = new StreamGeometry();
            using (var context = geometry.Open())
            {
                context.BeginFigure(pixels[0], false, false);
                if (this.DrawBezier)
                {
                    context.PolyBezierTo(GetBezierControlPoints(pixels), true, true);
                }
                else
                {
                    context.PolyLineTo(pixels.Skip(1).ToList(), true, true);
                }
            }

            geometry.Freeze();

            var pen = new Pen(new SolidColorBrush(this.LineColor), this.LineThickness)
            {
                DashStyle = GetDashStyle(this.LineStyle),
                LineJoin = PenLineJoin.Round
            };
            drawingContext.DrawGeometry(null, pen, geometry);
        }

        /// <summary>
        /// The WPF dash pattern of a <see cref="LineDashStyle"/>.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <returns>The dash pattern.</returns>
        private static DashStyle GetDashStyle(LineDashStyle style)
        {
            switch (style)
            {
                case LineDashStyle.Dotted:
                    return DashStyles.Dot;
                case LineDashStyle.Dashed:
                    return DashStyles.Dash;
                default:
                    return DashStyles.Solid;
            }
        }

        /// <summary>
        /// Control points of a Catmull-Rom spline through the points, as cubic Bezier segments
        /// (two control points and the end point per segment).
        /// </summary>
        /// <param name="points">The points, at least two.</param>
        /// <returns>The Bezier points after the first point.</returns>
        private static IList<Point> GetBezierControlPoints(IList<Point> points)
        {
            var result = new List<Point>((points.Count - 1) * 3);
            for (int i = 0; i < points.Count - 1; i++)
            {
                var previous = points[i == 0 ? 0 : i - 1];
                var start = points[i];
                var end = points[i + 1];
                var next = points[i + 2 < points.Count ? i + 2 : i + 1];

                result.Add(new Point(start.X + ((end.X - previous.X) / 6.0), start.Y + ((end.Y - previous.Y) / 6.0)));
                result.Add(new Point(end.X - ((next.X - start.X) / 6.0), end.Y - ((next.Y - start.Y) / 6.0)));
                result.Add(end);
            }

            return result;
        }
    }
}
