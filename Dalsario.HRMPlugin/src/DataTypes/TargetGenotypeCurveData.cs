namespace Dalsario.HRMPlugin.DataTypes
{
    using System.Collections.ObjectModel;

    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The difference plot curves of one target, grouped by the genotype the tubes are compared with.
    /// </summary>
    public class TargetGenotypeCurveData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetGenotypeCurveData"/> class, without curves.
        /// </summary>
        /// <param name="target">The target.</param>
        public TargetGenotypeCurveData(Target target)
        {
            this.Target = target;
            this.GenotypeCurveData = new ObservableCollection<GenotypeCurveData>();
        }

        /// <summary>
        /// Gets the target.
        /// </summary>
        public Target Target { get; private set; }

        /// <summary>
        /// Gets the curves per genotype.
        /// </summary>
        public ObservableCollection<GenotypeCurveData> GenotypeCurveData { get; private set; }
    }
}
