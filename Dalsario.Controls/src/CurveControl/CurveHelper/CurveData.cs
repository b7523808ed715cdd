using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;

namespace Dalsario.Controls.CurveControl.CurveHelper
{
    /// <summary>
    /// The Curve data containing all required information to draw a camera relative floresence curve
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CurveData : ChartData
    {
        /// <summary>
        /// The list behind DisplayedPoints. It starts empty, and this class never fills it from
        /// MeasurementPoints.
        /// </summary>
        private readonly RalsatraObservableList<Point> _compressedMeasurementPoints = new RalsatraObservableList<Point>();

        /// <summary>
        /// gets the starting X value on the Axis of this curve
        /// </summary>
        public double XAxisMinimum { get; private set; }

        /// <summary>
        /// gets the end X value on the Axis of this curve
        /// </summary>
        public double XAxisMaximum { get; private set; }

        /// <summary>
        /// gets all measurement points used to draw a camera relative floresence curve
        /// </summary>
        public RalsatraObservableList<Point> MeasurementPoints { get; private set; }

        /// <summary>
        /// gets or sets the <see cref="CurveStyle"/> used to draw the curve
        /// </summary>
        public CurveStyle TubeCurveStyle { get; set; }

        /// <summary>
        /// gets or sets if the curve is active; replicates averaged into a mean curve are switched off
        /// </summary>
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// gets or sets if to draw a bezier curve or a polyline
        /// </summary>
        public bool DrawBezierCurve { get; set; }

        /// <summary>
        /// gets the currently displayed points
        /// </summary>
        public RalsatraObservableList<Point> DisplayedPoints
        {
            get { return _compressedMeasurementPoints; }
        }

        /// <summary>
        /// gets a list with tube positions that are aggregated by this curve, null if not applicable
        /// </summary>
        public IList<int> AggregatedTubes { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurveData"/> class.
        /// </summary>
        /// <param name="tubePosition">The tube position.</param>
        /// <param name="minimumXValue">The minimum X value.</param>
        /// <param name="maximumXValue">The maximum X value.</param>
        /// <param name="measurementPoints">The measurement points.</param>
        /// <param name="curveColor">Color of the curve.</param>
        /// <param name="curveStyle">curveStyle of the curve.</param>
        /// <param name="sampleId">Sample id.</param>
        /// <param name="sampleType">Type of the sample.</param>
        /// <param name="target">Target.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="assayProfileName">The assay profile name.</param>
        /// <param name="useAutomaticToolTip">To use automatic tool tip.</param>
        /// <param name="toolTip">The tool tip.</param>
        /// <param name="enableHighlighting">Enable highlighting.</param>
        /// <param name="drawBezier">Draw bezier curve or polyline</param>
        /// <param name="acquisitionPointId">Acquisition point ID</param>
        /// <param name="aggregatedTubes">List of tubes which are aggregated by this curve</param>
        public CurveData(int tubePosition,
                         double minimumXValue,
                         double maximumXValue,
                         IEnumerable<Point> measurementPoints,
                         Color curveColor,
                         CurveStyle curveStyle,
                         string sampleId,
                         string sampleType,
                         string target,
                         string targetType,
                         string assayProfileName,
                         bool useAutomaticToolTip,
                         object toolTip,
                         bool enableHighlighting,
                         bool drawBezier,
                         string acquisitionPointId,
                         IList<int> aggregatedTubes)
            : base(tubePosition, curveColor, sampleId, sampleType, target, targetType, assayProfileName, useAutomaticToolTip, toolTip, enableHighlighting, acquisitionPointId)
        {
            // The X range is stored as given; nothing checks that the minimum is below the maximum
            // or matches the points.
            XAxisMinimum = minimumXValue;
            XAxisMaximum = maximumXValue;
            // Points are copied into a new list, so later changes to the caller's sequence do not
            // reach this curve.
            MeasurementPoints = new RalsatraObservableList<Point>();
            MeasurementPoints.AddRange(measurementPoints);
            TubeCurveStyle = curveStyle;
            DrawBezierCurve = drawBezier;
            // Stored by reference, so changes the caller makes to this list afterwards are visible
            // through AggregatedTubes.
            AggregatedTubes = aggregatedTubes;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurveData"/> class.
        /// </summary>
        /// <param name="tubePosition">The tube position.</param>
        /// <param name="measurementPoints">The measurement points.</param>
        public CurveData(int tubePosition, IEnumerable<Point> measurementPoints) : base(tubePosition)
        {
            // This constructor leaves XAxisMinimum and XAxisMaximum at 0, DrawBezierCurve false
            // and AggregatedTubes null, and takes the base defaults (grey colour, empty labels, no
            // tooltip, no highlighting).
            MeasurementPoints = new RalsatraObservableList<Point>();
            MeasurementPoints.AddRange(measurementPoints);
            // Thin solid lines are the default style when none is given.
            TubeCurveStyle = CurveStyle.ThinSolid;
        }
    }
}
