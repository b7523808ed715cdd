/*
 * Draws one chart marker on the control's canvas, in a chosen shape and filled with a chosen
 * color. Two dependency properties hold the color and the shape type, and a change to either one
 * calls RedrawMarkerShape. That method picks a draw method by shape type. Each draw method clears
 * the canvas and adds new shapes sized from the control's Height and Width. Their brushes are
 * built fresh by GetStrokeBrush and GetFillBrush, and GetFillBrush turns the RgbColor into an
 * opaque WPF color.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.UserControls
{
    /// <summary>
    /// Interaction logic for MarkerShapes.xaml
    /// </summary>
    public partial class MarkerShapes
    {
        #region Private/Public Variables

        /// <summary>
        /// The default is null, which leaves shapes unfilled; any change, including a change back
        /// to null, redraws the marker.
        /// </summary>
        public static readonly DependencyProperty RgbColorProperty = DependencyProperty.Register("RgbColor", typeof(RgbColor), typeof(MarkerShapes), new UIPropertyMetadata(null, OnRgbColorPropertyChanged));
        /// <summary>
        /// Defaults to Circle; WPF calls the change callback only when the value actually changes,
        /// so setting Circle on a new control does not by itself draw anything.
        /// </summary>
        public static readonly DependencyProperty MarkerShapeTypeProperty = DependencyProperty.Register("MarkerShapeType", typeof(MarkerShapeType), typeof(MarkerShapes), new UIPropertyMetadata(MarkerShapeType.Circle, OnMarkerShapeTypePropertyChanged));

        #endregion

        public MarkerShapes()
        {
            // The constructor draws nothing; the first marker appears when RgbColor or
            // MarkerShapeType is changed from its default.
            InitializeComponent();
        }

        #region RgbColor Property

        /// <summary>
        /// To Get and Set Color of the Marker
        /// </summary>
        public RgbColor RgbColor
        {
            get
            {
                return (RgbColor)GetValue(RgbColorProperty);
            }

            set
            {
                SetValue(RgbColorProperty, value);
            }
        }

        private static void OnRgbColorPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            // The cast holds because the property is registered with MarkerShapes as owner; the
            // redraw reads both current property values, so the new color is drawn with the
            // existing shape.
            MarkerShapes thisControl = (MarkerShapes)source;
            thisControl.RedrawMarkerShape();
        }

        #endregion

        #region MarkerShapeType Property

        /// <summary>
        /// To Get and Set Type of the Marker Shape
        /// </summary>
        public MarkerShapeType MarkerShapeType
        {
            get
            {
                return (MarkerShapeType)GetValue(MarkerShapeTypeProperty);
            }

            set
            {
                SetValue(MarkerShapeTypeProperty, value);
            }
        }

        /// <summary>
        /// To Redraw the marker shape when its type changes
        /// </summary>
        /// <param name="source">Source controls of this event</param>
        /// <param name="args">Parameters of the Event</param>
        private static void OnMarkerShapeTypePropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            // This is the same redraw as for a color change, so the new shape is drawn with
            // whatever RgbColor is current.
            MarkerShapes thisControl = (MarkerShapes)source;
            thisControl.RedrawMarkerShape();
        }

        #endregion

        /// <summary>
        /// To Draw the marker on the canvas or change the marker color
        /// </summary>
        private void RedrawMarkerShape()
        {
            // Undefined is drawn as a circle; a value with no case here leaves the canvas as it
            // was.
            switch (MarkerShapeType)
            {
                case MarkerShapeType.Undefined:
                case MarkerShapeType.Circle:
                    DrawCircle();
                    break;
                case MarkerShapeType.Square:
                    DrawSquare();
                    break;
                case MarkerShapeType.Diamond:
                    DrawDiamond();
                    break;
                case MarkerShapeType.Triangle:
                    DrawTriangle();
                    break;
                case MarkerShapeType.Cross:
                    DrawCross();
                    break;
            }
        }

        /// <summary>
        /// To Draw a Square
        /// </summary>
        private void DrawSquare()
        {
            // The rectangle takes the control's full Height and Width, so unlike the circle and
            // diamond it is not forced square; e.g. a 10 by 16 control gives a 10 by 16 rectangle.
            var square = new System.Windows.Shapes.Rectangle
                         {
                             Height = Height,
                             Width = Width,
                             StrokeThickness = 1,
                             Stroke = GetStrokeBrush(),
                             Fill = GetFillBrush(),
                             Stretch = System.Windows.Media.Stretch.Fill
                         };

            // Clearing before adding keeps exactly one marker on the canvas after every redraw.
            MarkerCanvas.Children.Clear();
            MarkerCanvas.Children.Add(square);
        }

        /// <summary>
        /// To Draw a Circle
        /// </summary>
        private void DrawCircle()
        {
            // The smaller side bounds the circle so it stays round and fits; a 10 by 16 control
            // gives a circle 10 across.
            var diameter = Math.Min(Height, Width);

            var circle = new System.Windows.Shapes.Ellipse
                         {
                             Height = diameter,
                             Width = diameter,
                             StrokeThickness = 1,
                             Stroke = GetStrokeBrush(),
                             Fill = GetFillBrush(),
                             Stretch = System.Windows.Media.Stretch.Fill
                         };

            MarkerCanvas.Children.Clear();
            MarkerCanvas.Children.Add(circle);
        }

        /// <summary>
        /// To Draw a Diamond
        /// </summary>
        private void DrawDiamond()
        {
            var diameter = Math.Min(Height, Width);
            // Half the side is the square's centre, which is used as the rotation pivot.
            var half = diameter / 2;

            // A square rotated by -45 degrees about its own centre stands on a corner; its corners
            // then span the side times root two, e.g. about 17 for a 12 unit side, so the diamond
            // reaches past the control's smaller side.
            var diamond = new System.Windows.Shapes.Rectangle
                          {
                              Height = diameter,
                              Width = diameter,
                              StrokeThickness = 1,
                              Stroke = GetStrokeBrush(),
                              Fill = GetFillBrush(),
                              Stretch = System.Windows.Media.Stretch.Fill,
                              RenderTransform = new System.Windows.Media.RotateTransform(-45) { CenterX = half, CenterY = half }
                          };

            MarkerCanvas.Children.Clear();
            MarkerCanvas.Children.Add(diamond);
        }

        /// <summary>
        /// To Draw a Triangle
        /// </summary>
        private void DrawTriangle()
        {
            // The points are bottom-left, bottom-right and top-centre in canvas coordinates, where
            // y grows downward, giving an upward-pointing triangle across the full width and
            // height.
            Point p1 = new Point(0, Height);
            Point p2 = new Point(Width, Height);
            Point p3 = new Point(Width / 2, 0);

            // p1 is repeated at the end to close the outline explicitly; this stroke is 2 thick,
            // against 1 for the square, circle and diamond.
            var triangle = new System.Windows.Shapes.Polygon
                           {
                               Points = new System.Windows.Media.PointCollection { p1, p2, p3, p1 },
                               Stroke = GetStrokeBrush(),
                               Fill = GetFillBrush(),
                               StrokeThickness = 2
                           };

            MarkerCanvas.Children.Clear();
            MarkerCanvas.Children.Add(triangle);
        }

        /// <summary>
        /// To Draw a Cross
        /// </summary>
        private void DrawCross()
        {
            // The cross is drawn as the two diagonals of a square whose side is the smaller of
            // Height and Width.
            var diameter = Math.Min(Height, Width);
            // The lines use the fill color as their stroke and get no black outline; with RgbColor
            // null this brush is null and the lines have no stroke.
            var brush = GetFillBrush();

            // This line runs from the top-left to the bottom-right.
            var o1 = new System.Windows.Shapes.Line
                     {
                         X1 = 0,
                         Y1 = 0,
                         X2 = diameter,
                         Y2 = diameter,
                         Stroke = brush,
                         StrokeThickness = 2
                     };

            // This line runs from the bottom-left to the top-right, and both lines share one brush
            // instance.
            var o2 = new System.Windows.Shapes.Line
                     {
                         X1 = 0,
                         Y1 = diameter,
                         X2 = diameter,
                         Y2 = 0,
                         Stroke = brush,
                         StrokeThickness = 2
                     };

            MarkerCanvas.Children.Clear();
            MarkerCanvas.Children.Add(o1);
            MarkerCanvas.Children.Add(o2);
        }

        /// <summary>
        /// To Create a new instance of the Stroke Brush 
        /// </summary>
        /// <returns>Stroke brush</returns>
        private System.Windows.Media.SolidColorBrush GetStrokeBrush()
        {
            // A new black brush is made on each call, so shapes never share an outline brush
            // instance.
            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
        }

        /// <summary>
        /// To Create a new instance of the Fill Brush 
        /// </summary>
        /// <returns>Fill brush</returns>
        private System.Windows.Media.SolidColorBrush GetFillBrush()
        {
            // Without a color the shape gets a null Fill, so its interior is left unpainted.
            if (RgbColor == null)
            {
                return null;
            }

            System.Windows.Media.Color markerColor = FromRgbColor(RgbColor);
            return new System.Windows.Media.SolidColorBrush(markerColor);
        }

        /// <summary>
        /// To Convert Rgb color type to Wpf color type
        /// </summary>
        /// <param name="rgbColor">Color instance to be converted</param>
        /// <returns>Wpf Color instance</returns>
        private static System.Windows.Media.Color FromRgbColor(RgbColor rgbColor)
        {
            // Alpha is fixed at 255 so the marker is always opaque; e.g. components 200, 0, 0 give
            // an opaque red.
            return new System.Windows.Media.Color
                   {
                       R = rgbColor.Red,
                       G = rgbColor.Green,
                       B = rgbColor.Blue,
                       A = 255
                   };
        }
    }
}
