using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace Dalsario.Controls.CurveControl.CurveHelper
{
    /// <summary>
    /// EventArgs for points in the CurveControl
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CurveMouseClickEventArgs : EventArgs
    {
        /// <summary>
        /// Point is a value type, so these args hold their own copy of the position that the sender
        /// cannot change afterwards.
        /// </summary>
        private readonly Point _point;

        /// <summary>
        /// Initializes a new instance of the <see cref="CurveMouseClickEventArgs"/> class.
        /// </summary>
        /// <param name="point">The point.</param>
        public CurveMouseClickEventArgs(Point point)
        {
            _point = point;
        }

        /// <summary>
        /// gets the zero based X Value of the clicked point
        /// </summary>
        public double XValue
        {
            // Returned as stored, without any conversion to axis or data units.
            get { return _point.X; }
        }

        /// <summary>
        /// gets the zero based Y Value of the clicked point
        /// </summary>
        public double YValue
        {
            get { return _point.Y; }
        }
    }
}
