/*
 * Draws a small pie of colored wedges, or a single disc for one color, into a canvas taken from
 * the control template. OnApplyTemplate finds the canvas and draws once. After that, assigning a
 * new ColorCollection redraws through the property-changed callback. Each redraw clears the canvas
 * and builds one Path per color around the center point (8,8). Replacing the collection redraws,
 * but adding or removing items in the same collection does not, because only the property value is
 * watched.
 */
using Dalsario.ObjectModel.DataTypes;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Dalsario.GeneExpressionPlugin.Common.Controls
{
    /// <summary>
    /// Control templates must supply a Canvas named PART_CANVAS; GenerateShape draws into it, and
    /// OnColorCollectionChanged does nothing until it has been found.
    /// </summary>
    [TemplatePart(Name = PartCanvasName, Type = typeof(Canvas))]
    public class MultipleColorControl : Control
    {
        /// <summary>
        /// Wedge edge points are placed 17/2 = 8.5 units from the center (8,8), while the arc size
        /// and the one-color disc use radius 8.
        /// </summary>
        private const int SmallCircleRadius = 17;

        public static readonly DependencyProperty ColorCollectionProperty = DependencyProperty.Register("ColorCollection", typeof(ObservableCollection<RgbColor>), typeof(MultipleColorControl), new PropertyMetadata(new ObservableCollection<RgbColor>(), OnColorCollectionChanged));
        private const string PartCanvasName = "PART_CANVAS";
        private Canvas _partCanvas;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The as-cast yields null when the template has no Canvas by that name.
            _partCanvas = GetTemplateChild(PartCanvasName) as Canvas;
            GenerateShape();
        }

        private static void OnColorCollectionChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var multColCtrl = dependencyObject as MultipleColorControl;
            // Before the template is applied there is no canvas, so changes are ignored here;
            // OnApplyTemplate later draws whatever collection is set by then.
            if (multColCtrl != null && multColCtrl._partCanvas != null)
            {
                multColCtrl.GenerateShape();
            }
        }

        public ObservableCollection<RgbColor> ColorCollection
        {
            get { return (ObservableCollection<RgbColor>)GetValue(ColorCollectionProperty); }
            set { SetValue(ColorCollectionProperty, value); }
        }

        private void GenerateShape()
        {
            _partCanvas.Children.Clear();
            if (ColorCollection != null && ColorCollection.Any())
            {
                // Totation of the pie radian
                double rotationrad;
                // Angles are in radians and run clockwise on screen because WPF's y axis points
                // down. One or two colors start at π/2, straight below the center, so two colors
                // split into left and right halves; three or more start at -3π/4, upper left.
                if (ColorCollection.Count < 3)
                {
                    rotationrad = 0.5*Math.PI;
                }
                else
                {
                    rotationrad = -3.0/4.0*Math.PI;
                }

                //Generate Items
                if (ColorCollection.Count > 1)
                {
                    foreach (var color in ColorCollection)
                    {
                        double noEle = ColorCollection.Count;

                        var pa = new Path();

                        //	and add a PathGeometry which we will set as the path's data.
                        //
                        var pg = new PathGeometry();

                        double x = (Math.Cos(rotationrad)*SmallCircleRadius/2) + 8;
                        double y = (Math.Sin(rotationrad)*SmallCircleRadius/2) + 8;
                        var lineSegment1 = new LineSegment(new Point(x, y), true);

                        // we create a single angled line segment.
                        double angle = 360/noEle;

                        rotationrad = rotationrad + Math.PI*angle/180;

                        x = (Math.Cos(rotationrad)*SmallCircleRadius/2) + 8;
                        y = (Math.Sin(rotationrad)*SmallCircleRadius/2) + 8;

                        // With two or more colors, 360/n is at most 180, so the large-arc flag is
                        // false for every wedge drawn here.
                        var arcSegment = new ArcSegment(new Point(x, y), new Size(8, 8), angle, (angle > 180), SweepDirection.Clockwise, false);
                        arcSegment.IsStroked = true;

                        var lineSegment2 = new LineSegment(new Point(8, 8), true);

                        // We then create a PathFigure (a single connected series of 2D line segments)
                        var pf = new PathFigure(new Point(8, 8), new PathSegment[] {lineSegment1, arcSegment, lineSegment2}, false);

                        pg.Figures.Add(pf);

                        pa.Fill = new SolidColorBrush(Color.FromRgb(color.Red, color.Green, color.Blue));
                        pa.Stroke = new SolidColorBrush(Colors.White);
                        pa.StrokeThickness = 1;
                        pa.Data = pg;

                        _partCanvas.Children.Add(pa);
                    }
                }

                // If there is only one element to display, we generate ones circle
                if (ColorCollection.Count == 1)
                {
                    RgbColor color = ColorCollection[0];
                    var pa = new Path();

                    var pg = new EllipseGeometry(new Point(8, 8), 8, 8);

                    pa.Fill = new SolidColorBrush(Color.FromRgb(color.Red, color.Green, color.Blue));
                    pa.Stroke = new SolidColorBrush(Colors.White);
                    pa.StrokeThickness = 1;
                    pa.Data = pg;

                    _partCanvas.Children.Add(pa);
                }
            }
        }
    }
}
