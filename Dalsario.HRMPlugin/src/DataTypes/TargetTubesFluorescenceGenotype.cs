namespace Dalsario.HRMPlugin.DataTypes
{
    using System.Collections.ObjectModel;

    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The difference curves (<see cref="GenotypeTubeFluorescence"/>) of the tubes of one target.
    /// </summary>
    public class TargetTubesFluorescenceGenotype
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetTubesFluorescenceGenotype"/> class, without target and tubes.
        /// </summary>
        public TargetTubesFluorescenceGenotype()
        {
            this.TubeFluorescences = new ObservableCollection<GenotypeTubeFluorescence>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetTubesFluorescenceGenotype"/> class for a target, without tubes.
        /// </summary>
        /// <param name="target">The target.</param>
        public TargetTubesFluorescenceGenotype(Target target)
            : this()
        {
            this.Target = target;
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        public Target Target { get; set; }

        /// <summary>
        /// Gets the difference curves per tube.
        /// </summary>
        public ObservableCollection<GenotypeTubeFluorescence> TubeFluorescences { get; private set; }
    }
}
