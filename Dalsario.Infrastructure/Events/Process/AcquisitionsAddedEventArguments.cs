namespace Dalsario.Infrastructure.Events.Process
{
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    /// <summary>
    /// Payload of the <see cref="AcquisitionsAddedEvent"/>: the step and the acquisitions added to it.
    /// </summary>
    public class AcquisitionsAddedEventArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionsAddedEventArguments"/> class.
        /// </summary>
        /// <param name="step">The step the acquisitions were added to.</param>
        /// <param name="newAcquisitions">The acquisitions added.</param>
        public AcquisitionsAddedEventArguments(ITemperatureStepViewModel step, IList<Acquisition> newAcquisitions)
        {
            this.Step = step;
            this.NewAcquisitions = newAcquisitions;
        }

        /// <summary>
        /// Gets the step the acquisitions were added to.
        /// </summary>
        public ITemperatureStepViewModel Step { get; private set; }

        /// <summary>
        /// Gets the acquisitions added.
        /// </summary>
        public IList<Acquisition> NewAcquisitions { get; private set; }
    }
}
