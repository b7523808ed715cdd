/*
 * Draws a small colour marker on a templated canvas: one filled circle for a single colour, or a
 * pie of equal slices with one slice per colour. OnApplyTemplate and the ColorCollection change
 * callback both lead to GenerateShape, which clears the canvas and rebuilds every shape. No
 * drawing happens until the template part has been found.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    using Dalsario.ObjectModel.DataTypes;

    /// <summary>
    /// The template must supply a Canvas named PART_CANVAS; any other element type there makes the
    /// cast in OnApplyTemplate throw.
    /// </summary>
    [TemplatePart(Name = PartCanvas, Type = typeof(Canvas))]
    public class MultipleColorControl : Control
    {
        #region Constants

        /// <summary>
        /// Slice edge points sit at half this value, 8.5, from the centre (8,8), while the arcs and
        /// the single circle use radius 8.
        /// </summary>
        private const int Diameter = 17;

        private const string PartCanvas = "PART_CANVAS";

        #endregion

        #region Fields

        private Canvas canvas;

        /// <summary>
        /// Marker wheel
        /// </summary>
        public static readonly DependencyProperty ColorCollectionProperty = DependencyProperty.Register(
            "ColorCollection",
            typeof(ObservableCollection<RgbColor>),
            typeof(MultipleColorControl),
            new PropertyMetadata(new ObservableCollection<RgbColor>(), OnColorCollectionChanged));

        #endregion

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A template without this part yields null here, and GenerateShape then draws nothing.
            this.canvas = (Canvas)this.GetTemplateChild(PartCanvas);
            this.GenerateShape();
        }

        private static void OnColorCollectionChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var multipleColorControl = dependencyObject as MultipleColorControl;
            // Runs only when the property is given a new collection; items added to the same
            // collection raise no redraw. Before the template applies, canvas is null and
            // OnApplyTemplate draws later.
            if (multipleColorControl != null && multipleColorControl.canvas != null)
            {
                multipleColorControl.GenerateShape();
            }
        }

        #endregion

        #region Properties
        public ObservableCollection<RgbColor> ColorCollection
        {
            get
            {
                return (ObservableCollection<RgbColor>)this.GetValue(ColorCollectionProperty);
            }

            set
            {
                this.SetValue(ColorCollectionProperty, value);
            }
        }

        #endregion

        #region Methods
        private void GenerateShape()
        {
            if (this.canvas != null)
            {
                this.canvas.Children.Clear();
                if (this.ColorCollection != null && this.ColorCollection.Any())
                {
                    double startAngle;
                    // Fewer than three colours start at π/2, straight below the centre because
                    // canvas y grows downward; three or more start at -135°, up and to the left.
                    if (this.ColorCollection.Count < 3)
                    {
                        startAngle = Math.PI / 2;
                    }
                    else
                    {
                        startAngle = -135 * Math.PI / 180;
                    }

                    if (this.ColorCollection.Count > 1)
                    {
                        foreach (RgbColor rgbColor in this.ColorCollection)
                        {
                            double eachAngle = this.ColorCollection.Count;
                            var wheelPath = new Path();
                            var pathGeometry = new PathGeometry();
                            double x = Math.Cos(startAngle) * Diameter / 2 + 8;
                            double y = Math.Sin(startAngle) * Diameter / 2 + 8;
                            var lineSegment = new LineSegment(new Point(x, y), true);
                            // Each slice sweeps 360 divided by the colour count in degrees; with 4
                            // colours the first slice runs from -135° to -45°, the next from -45°
                            // to 45°, and so on clockwise.
                            double angle = 360 / eachAngle;
                            startAngle += Math.PI * angle / 180;
                            x = Math.Cos(startAngle) * Diameter / 2 + 8;
                            y = Math.Sin(startAngle) * Diameter / 2 + 8;
                            var arcSegment = new ArcSegment(new Point(x, y), new Size(8, 8), angle, angle > 180, SweepDirection.Clockwise, false) { IsStroked = true };
                            var lineSegment2 = new LineSegment(new Point(8, 8), true);
                            // The figure goes from the centre out to the slice's start point,
                            // clockwise along the arc to its end point, then back to the centre,
                            // giving a filled wedge.
                            var pathFigure = new PathFigure(new Point(8, 8), new PathSegment[] { lineSegment, arcSegment, lineSegment2 }, false);
                            pathGeometry.Figures.Add(pathFigure);

                            wheelPath.Fill = new SolidColorBrush(Color.FromRgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue));
                            wheelPath.Stroke = new SolidColorBrush(Colors.White);
                            wheelPath.StrokeThickness = 1;
                            wheelPath.Data = pathGeometry;
                            this.canvas.Children.Add(wheelPath);
                        }
                    }
                    else
                    {
                        // With one colour, a full circle of radius 8 at (8,8) replaces the wedges.
                        RgbColor rgbColor = this.ColorCollection[0];
                        var wheelPath = new Path();
                        var pathGeometry = new EllipseGeometry(new Point(8, 8), 8, 8);
                        wheelPath.Fill = new SolidColorBrush(Color.FromRgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue));
                        wheelPath.Stroke = new SolidColorBrush(Colors.White);
                        wheelPath.StrokeThickness = 1;
                        wheelPath.Data = pathGeometry;
                        this.canvas.Children.Add(wheelPath);
                    }
                }
            }
        }
        #endregion
    }
}
