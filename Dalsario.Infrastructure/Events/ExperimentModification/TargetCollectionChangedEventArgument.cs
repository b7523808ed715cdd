namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Payload of the <see cref="TargetCollectionChangedEvent"/>: the targets and how the collection changed.
    /// </summary>
    public class TargetCollectionChangedEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetCollectionChangedEventArgument"/> class.
        /// </summary>
        /// <param name="controllerId">The unique id of the experiment controller.</param>
        /// <param name="targets">The targets concerned.</param>
        /// <param name="action">How the collection changed.</param>
        public TargetCollectionChangedEventArgument(int controllerId, IList<Target> targets, TargetCollectionChangedAction action)
        {
            this.ControllerId = controllerId;
            this.Targets = targets;
            this.Action = action;
        }

        /// <summary>
        /// Gets the unique id of the experiment controller.
        /// </summary>
        public int ControllerId { get; private set; }

        /// <summary>
        /// Gets the targets concerned.
        /// </summary>
        public IList<Target> Targets { get; private set; }

        /// <summary>
        /// Gets how the collection changed.
        /// </summary>
        public TargetCollectionChangedAction Action { get; private set; }
    }
}
