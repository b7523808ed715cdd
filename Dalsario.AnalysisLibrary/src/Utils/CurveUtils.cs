using Ralsatra.ApplicationFramework.Presentation.Converters;
using Dalsario.AnalysisLibrary.ObjectModel;
using Dalsario.AnalysisLibrary.Report;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Experiment;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Dalsario.AnalysisLibrary.Utils
{
    /// <summary>
    /// Utility methods for CurveControl like curve sources etc.
    /// </summary>
    public static class CurveUtils
    {
        #region private class variables

        // This value decides the size of the curvecontrol when it is rendered in the reports.
        private const int _width = 671;
        // This value decides the size of the curvecontrol when it is rendered in the reports.
        private const int _height = 325;

        /// <summary>
        /// AttributedEnumValueToStringConverter object
        /// </summary>
        private static AttributedEnumValueToStringConverter valueToStringConverter = new AttributedEnumValueToStringConverter();
        #endregion
        #region public functions
        /// <summary>
        /// Gets the curve data.
        /// </summary>
        /// <param name="normalizationSettings">The normalization settings.</param>
        /// <param name="fluorescenceCurve">The fluorescence curve.</param>
        /// <param name="tube">The tube.</param>
        /// <param name="acquisitionPointID">The acquisition point identifier.</param>
        /// <param name="xAxisMinimum">The x axis minimum.</param>
        /// <param name="xAxisMaximum">The x axis maximum.</param>
        /// <param name="interval">The interval.</param>
        /// <returns></returns>
        public static CurveData GetCurveData(AnalysisLibrary.DataTypes.Compatibility.NormalizationSettings normalizationSettings, FluorescenceCurve fluorescenceCurve, Tube tube, string acquisitionPointID, double xAxisMinimum, double xAxisMaximum, double interval)
        {
            // CropFromStart falls back to 0 when unset, so enabled cropping with no start value
            // places the first point at xAxisMinimum - 1.
            return GetCroppedCurveData(fluorescenceCurve, tube, normalizationSettings.AreCropCycleOptionsEnabled, normalizationSettings.CropFromStart.GetValueOrDefault(), acquisitionPointID, xAxisMinimum, xAxisMaximum, interval);
        }
        /// <summary>
        /// Gets the curve data.
        /// </summary>
        /// <param name="fluorescenceCurve">The fluorescence curve.</param>
        /// <param name="tube">The tube.</param>
        /// <param name="acquisitionPointID">The acquisition point identifier.</param>
        /// <param name="xAxisMinimum">x-Axis minimum value.</param>
        /// <param name="xAxisMaximum">x-Axis maximum value.</param>
        /// <param name="interval">x-Axis interval.</param>
        /// <returns></returns>
        public static CurveData GetCurveData(FluorescenceCurve fluorescenceCurve, Tube tube, string acquisitionPointID, double xAxisMinimum, double xAxisMaximum, double interval)
        {
            // Passing false for cropping means points are spaced by interval from xAxisMinimum;
            // the 0 crop start is never read on that path.
            return GetCroppedCurveData(fluorescenceCurve, tube, false, 0, acquisitionPointID, xAxisMinimum, xAxisMaximum, interval);
        }

        /// <summary>
        /// Gets the cropped curve data.
        /// </summary>
        /// <param name="fluorescenceCurve">The fluorescence curve.</param>
        /// <param name="tube">The tube.</param>
        /// <param name="cropData">if set to <c>true</c> [crop data].</param>
        /// <param name="cropFromStart">The crop from start.</param>
        /// <param name="acquisitionPointID">The acquisition point identifier.</param>
        /// <param name="xAxisMinimum">x-Axis minimum value.</param>
        /// <param name="xAxisMaximum">x-Axis maximum value.</param>
        /// <param name="interval">x-Axis interval.</param>
        /// <returns>Return curve data by applying crop.</returns>
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "xAxisMinimum-1", Justification = "RV: Refactoring is not feasible now.")]
        public static CurveData GetCroppedCurveData(FluorescenceCurve fluorescenceCurve, Tube tube, bool cropData, int cropFromStart, string acquisitionPointID, double xAxisMinimum, double xAxisMaximum, double interval)
        {
            //In CurveControl X-axis will be always located on AcquisitionPoint.PointNumber (This will be CycleIndex)
            double pointNumber = default(double) + xAxisMinimum - 1;

            List<Point> measurementPoints = new List<Point>();
            // Each reading becomes one point in order; an empty Data sequence yields a curve with
            // no points, which later makes MostRightTop and MostLeftBottom throw on Max/Min.
            foreach (double pointValue in fluorescenceCurve.Data)
            {
                var yValue = (double)pointValue;
                double xValue = 0;

                if (cropData)
                {
                    // Cropped x values step by 1 regardless of interval. Example: xAxisMinimum 1,
                    // cropFromStart 5 gives x = 5, 6, 7, ...
                    xValue = pointNumber + cropFromStart;
                }
                else
                {
                    // Uncropped x values start exactly at xAxisMinimum and step by interval.
                    // Example: xAxisMinimum 1, interval 2 gives x = 1, 3, 5, ...
                    xValue = (pointNumber + 1 - xAxisMinimum) * interval + xAxisMinimum;
                }

                // The counter advances after x is computed, so the first reading uses xAxisMinimum
                // - 1 as its point number.
                pointNumber++;
                measurementPoints.Add(new Point(xValue, yValue));
            }

            // Alpha is copied too, so a transparent tube colour produces an invisible curve.
            var color = new Color();
            color.R = tube.Color.Red;
            color.G = tube.Color.Green;
            color.B = tube.Color.Blue;
            color.A = tube.Color.Alpha;

            // Any tube style not listed below, including unknown values, is drawn with no marker.
            Dalsario.Controls.CurveControl.CurveHelper.CurveStyle fluorescenceCurveStyle = CurveStyle.None;

            switch (tube.CurveStyle)
            {
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinSolid:
                    fluorescenceCurveStyle = CurveStyle.ThinSolid;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickSolid:
                    fluorescenceCurveStyle = CurveStyle.ThickSolid;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinDashed:
                    fluorescenceCurveStyle = CurveStyle.ThinDashed;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickDashed:
                    fluorescenceCurveStyle = CurveStyle.ThickDashed;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinDotted:
                    fluorescenceCurveStyle = CurveStyle.ThinDotted;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickDotted:
                    fluorescenceCurveStyle = CurveStyle.ThickDotted;
                    break;
            }

            // First throws if the tube has no acquisition information for this acquisition point
            // ID; Equals also throws if a stored ID is null.
            var target = tube.AcquisitionInformations.First(ai => ai.Acquisition.AcquisitionPointID.Equals(acquisitionPointID)).Target;
            // Ensure that the minimum is always the smallest value, for instance if the start-cycle for x-axis is greater than
            // the start-cycle for y-axis, for Crop1 curves.
            if (xAxisMaximum < xAxisMinimum)
            {
                // The swap happens after the points are built, so point x values still use the
                // unswapped xAxisMinimum.
                var changeMin = xAxisMaximum;
                xAxisMaximum = xAxisMinimum;
                xAxisMinimum = changeMin;
            }

            // Sample and target type strings go through the enum attribute converter in the
            // current UI culture, so the text follows the display language.
            CurveData curveData = new CurveData(tube.Position, xAxisMinimum, xAxisMaximum, measurementPoints, color, fluorescenceCurveStyle,
                tube.Sample.Name, valueToStringConverter.Convert(tube.Sample.SampleType, null, null, CultureInfo.CurrentUICulture).ToString(),
                target.Name, valueToStringConverter.Convert(target.TargetType, null, null, CultureInfo.CurrentUICulture).ToString(),
                string.Empty, true, null, true, false, acquisitionPointID, new[] { tube.Position });

            return curveData;
        }

        /// <summary>
        /// Gets the cropped curve data.
        /// </summary>
        /// <param name="fluorescenceCurve">The fluorescence curve.</param>
        /// <param name="tube">The tube.</param>
        /// <param name="cropData">if set to <c>true</c> [crop data].</param>
        /// <param name="cropFromStart">The crop from start.</param>
        /// <param name="cropToEnd">The crop to end.</param>
        /// <param name="acquisitionPointID">The acquisition point identifier.</param>
        /// <param name="xAxisMinimum">x-Axis minimum value.</param>
        /// <param name="xAxisMaximum">x-Axis maximum value.</param>
        /// <param name="interval">x-Axis interval.</param>
        /// <returns>Return curve data by applying crop.</returns>
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "xAxisMinimum-1", Justification = "RV: Refactoring is not feasible now.")]
        public static CurveData GetCroppedCurveData(FluorescenceCurve fluorescenceCurve, Tube tube, bool cropData, int cropFromStart, int cropToEnd, string acquisitionPointID, double xAxisMinimum, double xAxisMaximum, double interval)
        {
            //In CurveControl X-axis will be always located on AcquisitionPoint.PointNumber (This will be CycleIndex)
            double pointNumber = default(double) + xAxisMinimum - 1;

            List<Point> measurementPoints = new List<Point>();
            foreach (double pointValue in fluorescenceCurve.Data)
            {
                var yValue = (double)pointValue;
                double xValue = 0;

                if (cropData)
                {
                    // Cropped x values step by 1 regardless of interval, starting at xAxisMinimum
                    // - 1 + cropFromStart. Readings past the cycle cropToEnd are dropped; 0 keeps
                    // them all, as in the normalized curve calculator.
                    xValue = pointNumber + cropFromStart;
                    if (cropToEnd > 0 && xValue > cropToEnd)
                    {
                        break;
                    }
                }
                else
                {
                    // Uncropped x values start at xAxisMinimum and step by interval.
                    xValue = (pointNumber + 1 - xAxisMinimum) * interval + xAxisMinimum;
                }

                pointNumber++;
                measurementPoints.Add(new Point(xValue, yValue));
            }

            var color = new Color();
            color.R = tube.Color.Red;
            color.G = tube.Color.Green;
            color.B = tube.Color.Blue;
            color.A = tube.Color.Alpha;

            Dalsario.Controls.CurveControl.CurveHelper.CurveStyle fluorescenceCurveStyle = CurveStyle.None;

            switch (tube.CurveStyle)
            {
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinSolid:
                    fluorescenceCurveStyle = CurveStyle.ThinSolid;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickSolid:
                    fluorescenceCurveStyle = CurveStyle.ThickSolid;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinDashed:
                    fluorescenceCurveStyle = CurveStyle.ThinDashed;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickDashed:
                    fluorescenceCurveStyle = CurveStyle.ThickDashed;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinDotted:
                    fluorescenceCurveStyle = CurveStyle.ThinDotted;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickDotted:
                    fluorescenceCurveStyle = CurveStyle.ThickDotted;
                    break;
            }

            // First throws if no acquisition information matches the acquisition point ID.
            var target = tube.AcquisitionInformations.First(ai => ai.Acquisition.AcquisitionPointID.Equals(acquisitionPointID)).Target;

            // Ensure that the minimum is always the smallest value, for instance if the start-cycle for x-axis is greater than
            // the start-cycle for y-axis, for Crop1 curves.
            if (xAxisMaximum < xAxisMinimum)
            {
                // The axis bounds are swapped only for the CurveData range; the point x values
                // have already been computed from the original minimum.
                var changeMin = xAxisMaximum;
                xAxisMaximum = xAxisMinimum;
                xAxisMinimum = changeMin;
            }

            CurveData curveData = new CurveData(tube.Position, xAxisMinimum, xAxisMaximum, measurementPoints, color, fluorescenceCurveStyle,
                tube.Sample.Name, valueToStringConverter.Convert(tube.Sample.SampleType, null, null, CultureInfo.CurrentUICulture).ToString(),
                target.Name, valueToStringConverter.Convert(target.TargetType, null, null, CultureInfo.CurrentUICulture).ToString(),
                string.Empty, true, null, true, false, acquisitionPointID, new[] { tube.Position });

            return curveData;
        }

        /// <summary>
        /// Gets the top-right most point.
        /// </summary>
        /// <param name="displayedCurveData">The displayed curve data.</param>
        /// <returns>Return most right top point.</returns>
        public static Point MostRightTop(ObservableCollection<CurveData> displayedCurveData)
        {
            // With no curves the chart falls back to a 50 by 50 upper corner; a curve with no
            // points makes Max throw.
            double maxX = 50, maxY = 50;
            if (displayedCurveData.Any())
            {
                // The maximum x comes from the points themselves, not from each curve's
                // XAxisMaximum.
                maxX = displayedCurveData.Select(x => x.MeasurementPoints.Max(m => m.X)).Max();
                maxY = displayedCurveData.Select(x => x.MeasurementPoints.Max(m => m.Y)).Max();
            }
            return new Point(maxX, maxY);
        }

        /// <summary>
        /// Gets the bottom-left most point.
        /// </summary>
        /// <param name="displayedCurveData">The displayed curve data.</param>
        /// <returns>Return most left bottom point.</returns>
        public static Point MostLeftBottom(ObservableCollection<CurveData> displayedCurveData)
        {
            // With no curves the lower corner is the origin.
            double minX = 0, minY = 0;
            if (displayedCurveData.Any())
            {
                // The minimum x comes from each curve's XAxisMinimum, not from its points, so the
                // range starts at the axis start even when the first point lies further right.
                minX = displayedCurveData.Min(d => d.XAxisMinimum);
                // Min throws if any displayed curve has no measurement points.
                minY = displayedCurveData.Select(x => x.MeasurementPoints.Min(m => m.Y)).Min();
            }
            return new Point(minX, minY);
        }

        /// <summary>
        /// This method used to create image for report.
        /// </summary>
        /// <param name="curveControlData">The curve control data.</param>
        /// <param name="target">The target.</param>
        /// <returns>Return image as byte array.</returns>
        public static byte[] CreateImage(CurveControlData curveControlData, Target target)
        {
            CurveControlVisualizationView reportCurveControlView = new CurveControlVisualizationView(curveControlData)
            {
                Height = _height,
                Width = _width,
                BorderBrush = Brushes.Black
            };
            // The legend lists only the single target passed in, under the targets label.
            reportCurveControlView.FillLegendInformation(Labels.Analysis_Targets, new List<Target>() { target });
            // BeginInit/EndInit runs initialization on a view that is never added to a window, so
            // it can be laid out and rendered off-screen.
            reportCurveControlView.BeginInit();
            reportCurveControlView.EndInit();

            // Measure and Arrange use the width for both dimensions, so layout runs on a square
            // 671 by 671 area while the image is taken at 671 by 325.
            reportCurveControlView.Measure(new System.Windows.Size(_width, _width));
            reportCurveControlView.Arrange(new Rect(new Size(_width, _width)));

            // Auto scale curve control view
            reportCurveControlView.AutoScale();

            // Ensure rendering of the Curves and other elements in the view
            reportCurveControlView.UpdateLayout();
            // Layout and auto scaling must finish before the bitmap is taken, or the image would
            // miss the curves.
            reportCurveControlView.InvalidateVisual();

            byte[] imageBytes = null;
            MemoryStream memoryStream = new MemoryStream();
            using (memoryStream)
            {
                PngBitmapEncoder pbe = new PngBitmapEncoder();
                // The PNG frame is rendered at the report size of 671 by 325 pixels.
                BitmapFrame bitmapFrame = BitmapFrame.Create(ChartCopyHelper.CreatePngImage(reportCurveControlView, _width, _height));
                pbe.Frames.Add(bitmapFrame);
                pbe.Save(memoryStream);

                //Seek back
                memoryStream.Position = 0;

                imageBytes = new byte[memoryStream.Length];
                // The stream is rewound after Save so Read copies the whole PNG from its start
                // into an array sized to the stream length.
                memoryStream.Read(imageBytes, 0, imageBytes.Length);
            }

            return imageBytes;
        }
        #endregion
    }
}
