using System.Diagnostics.CodeAnalysis;
using System.Windows.Media;

namespace Dalsario.Controls.CurveControl.CurveHelper
{
    /// <summary>
    /// data required for displaying a curve as baseclass for CurveData and IndexData
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ChartData
    {
        /// <summary>
        /// The Rotor-Gene position on the rotor (0-based). -1 means no defined tube position
        /// </summary>
        public int TubePosition { get; private set; }

        /// <summary>
        /// gets or sets the color to highlight data points. Is the default color by default.
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// gets or sets the sample name for display purposes
        /// </summary>
        public string SampleName { get; set; }

        /// <summary>
        /// gets the name of the Assay profile of the first Assay for display purposes
        /// </summary>
        public string AssayProfileName { get; private set; }

        /// <summary>
        /// gets the id of the acquisitionpoint for display purposes
        /// </summary>
        public string AcquisitionPointID { get; private set; }

        /// <summary>
        /// gets or sets the target type for display purposes
        /// </summary>
        public string TargetType { get; set; }

        /// <summary>
        /// gets or sets the target of the Assay for display purposes
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// gets or sets the type of the sample(pos, neg...) for display purposes
        /// </summary>
        public string SampleType { get; set; }

        /// <summary>
        /// gets or sets if to create the Tooltip automatically or use <see cref="ToolTip"/> to set it
        /// </summary>
        public bool UseAutomaticToolTip { get; private set; }

        /// <summary>
        /// gets or sets the Tooltip to use if <see cref="UseAutomaticToolTip"/> is false
        /// </summary>
        public object ToolTip { get; private set; }

        /// <summary>
        /// gets or sets if to enable highlighting and fast selecting the curve in the legend
        /// </summary>
        public bool EnableHighlighting { get; private set; }

        /// <summary>
        /// Grey used for curves whose colour is not given explicitly; the short constructor assigns
        /// it to Color.
        /// </summary>
        public static readonly Color DefaultColor = new Color { A = 255, R = 120, G = 120, B = 120 };

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartData"/> class.
        /// </summary>
        protected ChartData(int tubePosition)
        {
            // Leaves TargetType unset, so it stays null, while the other display strings start as
            // empty strings.
            TubePosition = tubePosition;
            Color = DefaultColor;
            SampleName = string.Empty;
            SampleType = string.Empty;
            Target = string.Empty;
            AssayProfileName = string.Empty;
            AcquisitionPointID = string.Empty;
            // Without an automatic or explicit tooltip, no tooltip object exists until a derived
            // type or caller supplies one.
            UseAutomaticToolTip = false;
            ToolTip = null;
            EnableHighlighting = false;
        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="ChartData"/> class.
        /// </summary>
        /// <param name="tubePosition">The tube position.</param>
        /// <param name="curveColor">Color of the curve.</param>
        /// <param name="sampleName">Name of the sample.</param>
        /// <param name="sampleType">Type of the sample.</param>
        /// <param name="target">The target.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="assayProfileName">Name of the assay profile.</param>
        /// <param name="useAutomaticToolTip">create the Tooltip automatically or use <see cref="ToolTip"/>to set it</param>
        /// <param name="toolTip">The Tooltip to use if <see cref="UseAutomaticToolTip"/> is false</param>
        /// <param name="enableHighlighting">if to enable highlighting and fast selecting the curve in the legend</param>
        /// <param name="acquisitionPointId">gets or sets the acquisitionpoint id for display purposes</param>
        protected ChartData(int tubePosition, Color curveColor, string sampleName, string sampleType, string target, string targetType, string assayProfileName, bool useAutomaticToolTip, object toolTip, bool enableHighlighting, string acquisitionPointId)
        {
            // Every value is taken as passed, with no null or range checks, so a null label or a
            // tube position below -1 is stored unchanged.
            TubePosition = tubePosition;
            Color = curveColor;
            SampleName = sampleName;
            SampleType = sampleType;
            Target = target;
            TargetType = targetType;
            AssayProfileName = assayProfileName;
            UseAutomaticToolTip = useAutomaticToolTip;
            ToolTip = toolTip;
            EnableHighlighting = enableHighlighting;
            AcquisitionPointID = acquisitionPointId;
        }
    }
}
