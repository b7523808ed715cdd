namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Payload of the <see cref="AcquisitionsChangedEvent"/>: the acquisitions and how they changed.
    /// </summary>
    public class AcquisitionsChangedEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionsChangedEventArgument"/> class.
        /// </summary>
        /// <param name="controllerId">The unique id of the experiment controller.</param>
        /// <param name="acquisitions">The acquisitions concerned, or <c>null</c>.</param>
        /// <param name="action">How the acquisitions changed.</param>
        public AcquisitionsChangedEventArgument(int controllerId, IList<Acquisition> acquisitions, NotifyCollectionChangedAction action)
        {
            this.ControllerId = controllerId;
            this.Acquisitions = acquisitions;
            this.Action = action;
        }

        /// <summary>
        /// Gets the unique id of the experiment controller.
        /// </summary>
        public int ControllerId { get; private set; }

        /// <summary>
        /// Gets the acquisitions concerned, or <c>null</c>.
        /// </summary>
        public IList<Acquisition> Acquisitions { get; private set; }

        /// <summary>
        /// Gets how the acquisitions changed.
        /// </summary>
        public NotifyCollectionChangedAction Action { get; private set; }
    }
}
