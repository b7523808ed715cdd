using System.Windows;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.HRMPlugin.DataTypes;

namespace Dalsario.HRMPlugin.Controls
{
    /// <summary>
    /// Interface ICurveVisualizationControl
    /// </summary>
    public interface ICurveVisualizationControl : ICurveControl
    {
        /// <summary>
        /// Gets the scaled maximum point.
        /// </summary>
        /// <value>
        /// The scaled maximum point.
        /// </value>
        Point ScaledMaxPoint { get; }

        /// <summary>
        /// Gets the scaled minimum point.
        /// </summary>
        /// <value>
        /// The scaled minimum point.
        /// </value>
        Point ScaledMinPoint { get; }
    }
}
