namespace Dalsario.HRMPlugin.DataTypes
{
    using System.Collections.ObjectModel;

    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The difference curves of one tube: its normalized melt curve minus the averaged curve of the
    /// reference tubes of each genotype of its target, one <see cref="GenotypeFluorescence"/> per genotype.
    /// </summary>
    public class GenotypeTubeFluorescence
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenotypeTubeFluorescence"/> class, without curves.
        /// </summary>
        /// <param name="tube">The tube.</param>
        /// <param name="startX">The temperature (°C) of the first point of the curves.</param>
        /// <param name="endX">The temperature (°C) of the last point of the curves.</param>
        /// <param name="interval">The temperature step between two points.</param>
        public GenotypeTubeFluorescence(Tube tube, double startX, double endX, double interval)
        {
            this.Tube = tube;
            this.StartX = startX;
            this.EndX = endX;
            this.Interval = interval;
            this.GenotypeCurveData = new ObservableCollection<GenotypeFluorescence>();
        }

        /// <summary>
        /// Gets the tube.
        /// </summary>
        public Tube Tube { get; private set; }

        /// <summary>
        /// Gets the temperature (°C) of the first point of the curves.
        /// </summary>
        public double StartX { get; private set; }

        /// <summary>
        /// Gets the temperature (°C) of the last point of the curves.
        /// </summary>
        public double EndX { get; private set; }

        /// <summary>
        /// Gets the temperature step between two points.
        /// </summary>
        public double Interval { get; private set; }

        /// <summary>
        /// Gets the difference curve of the tube against each genotype.
        /// </summary>
        public ObservableCollection<GenotypeFluorescence> GenotypeCurveData { get; private set; }
    }
}
