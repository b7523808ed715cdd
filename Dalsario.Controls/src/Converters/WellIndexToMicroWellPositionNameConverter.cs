using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dalsario.Controls.Resources;

namespace Dalsario.Controls.Converters
{
    /// <summary>
    /// Draws a point series as one open polyline; the declared source type is an array, but only a
    /// List of Point is ever converted.
    /// </summary>
    [ValueConversion(typeof(Point[]), typeof(System.Windows.Media.Geometry))]
    public class PointsToPathConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Converts the value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Any other source type, including a Point array, fails this cast and yields null, so
            // nothing is drawn.
            var points = value as List<Point>;

            if (points != null && points.Count > 0)
            {
                var startPoint = points[0];
                var segments = new List<System.Windows.Media.LineSegment>();
                // Starts at index 1 because the first point is the figure's start; a single point
                // gives a figure with no segments.
                for (int i = 1; i < points.Count; i++)
                {
                    segments.Add(new System.Windows.Media.LineSegment(points[i], true));
                }
                // The false argument leaves the figure open, so the last point is not joined back
                // to the first.
                var figure = new System.Windows.Media.PathFigure(startPoint, segments, false);
                return new System.Windows.Media.PathGeometry { Figures = { figure } };
            }

            return null;
        }

        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    /// <summary>
    /// Marks each point of the series with its own small square instead of joining them.
    /// </summary>
    [ValueConversion(typeof(Point[]), typeof(System.Windows.Media.Geometry))]
    public class PointsToRectanglesConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Converts the value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            var points = value as List<Point>;

            if (points != null && points.Count > 0)
            {
                var collection = new System.Windows.Media.GeometryCollection();

                foreach (var point in points)
                {
                    // Each marker is a 4 by 4 square centred on the point; a point at (10, 20)
                    // gives corners (8, 18) and (12, 22).
                    collection.Add(new System.Windows.Media.RectangleGeometry(new Rect(new Point(point.X - 2, point.Y - 2), new Point(point.X + 2, point.Y + 2))));
                }
                return collection;
            }
            // An empty or non-List source gives null rather than an empty collection.
            return null;
        }

        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
