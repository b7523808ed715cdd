using System;
using System.Xml.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Base class of all run phase types within one run.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Melt))]
    [XmlInclude(typeof(Cycling))]
    [XmlInclude(typeof(Hold))]
    public abstract class IRunPhase : ObjectModelBase
    {
        /// <summary>
        /// Gets the type of the phase.
        /// </summary>
        /// <value>The type of the phase.</value>
        public abstract string PhaseType { get; }

        /// <summary>
        /// Gets or sets the name of the phase.
        /// </summary>
        /// <value>The name of the phase.</value>
        public abstract string PhaseName { get; set; }

        /// <summary>
        /// Gets the enumeration of the phase.
        /// </summary>
        /// <value>The enumeration of the phase.</value>
        public abstract RunPhaseTypes PhaseTypesType { get; }

        /// <summary>
        /// Gets or sets the index of a skipped step for a cycling phase.
        /// </summary>
        /// <value>The index of the skipped step.</value>
        public abstract int? IndexOfSkippedStep { get; set; }

        /// <summary>
        /// Gets or sets the index of the skipped cycle.
        /// </summary>
        /// <value>The index of the skipped cycle.</value>
        public abstract int? IndexOfSkippedCycle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether phase was skipped.
        /// </summary>
        /// <value>
        /// <c>true</c> if phase was skipped; otherwise, <c>false</c>.
        /// </value>
        public abstract bool WasPhaseSkipped { get; set; }
    }
}
