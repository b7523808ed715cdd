using System.Collections.ObjectModel;
using System.Windows;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.Common.DataTypes
{
    /// <summary>
    /// The melt curve of one tube: fluorescence (Y) over temperature (X) from <see cref="StartX"/> to
    /// <see cref="EndX"/> in steps of <see cref="Interval"/>.
    /// </summary>
    public class MeltTubeFluorescence
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeltTubeFluorescence"/> class.
        /// </summary>
        /// <param name="tube">The tube.</param>
        /// <param name="curveData">The points of the curve.</param>
        /// <param name="startX">The temperature of the first point.</param>
        /// <param name="endX">The temperature of the last point.</param>
        /// <param name="interval">The temperature step between two points.</param>
        public MeltTubeFluorescence(Tube tube, ObservableCollection<Point> curveData, double startX, double endX, double interval)
        {
            this.Tube = tube;
            this.CurveData = curveData;
            this.StartX = startX;
            this.EndX = endX;
            this.Interval = interval;
        }

        /// <summary>
        /// Gets the tube.
        /// </summary>
        public Tube Tube { get; private set; }

        /// <summary>
        /// Gets the points of the curve.
        /// </summary>
        public ObservableCollection<Point> CurveData { get; private set; }

        /// <summary>
        /// Gets the temperature of the first point.
        /// </summary>
        public double StartX { get; private set; }

        /// <summary>
        /// Gets the temperature of the last point.
        /// </summary>
        public double EndX { get; private set; }

        /// <summary>
        /// Gets the temperature step between two points.
        /// </summary>
        public double Interval { get; private set; }
    }
}
