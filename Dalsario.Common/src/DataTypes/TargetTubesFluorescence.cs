using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.Common.DataTypes
{
    /// <summary>
    /// The melt curves (<see cref="MeltTubeFluorescence"/>) of the tubes of one target, raw or normalized.
    /// </summary>
    public class TargetTubesFluorescence
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetTubesFluorescence"/> class, without target and tubes.
        /// </summary>
        public TargetTubesFluorescence()
        {
            this.TubeFluorescences = new ObservableCollection<MeltTubeFluorescence>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetTubesFluorescence"/> class for a target, without tubes.
        /// </summary>
        /// <param name="target">The target.</param>
        public TargetTubesFluorescence(Target target)
            : this()
        {
            this.Target = target;
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        public Target Target { get; set; }

        /// <summary>
        /// Gets the melt curve of each tube of the target.
        /// </summary>
        public ObservableCollection<MeltTubeFluorescence> TubeFluorescences { get; private set; }
    }
}
