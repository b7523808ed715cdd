namespace Dalsario.Infrastructure.Events.Run
{
    using System;

    /// <summary>
    /// Payload of the <see cref="FluorescenceDataAcquiredEvent"/>: the fluorescence data of an acquisition point.
    /// </summary>
    public class FluorescenceDataAcquiredEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FluorescenceDataAcquiredEventArgs"/> class.
        /// </summary>
        /// <param name="acquisitionPointId">The id of the acquisition point.</param>
        /// <param name="fluorescenceData">The fluorescence values, one per tube.</param>
        /// <param name="timestamp">The time of the acquisition.</param>
        public FluorescenceDataAcquiredEventArgs(string acquisitionPointId, double[] fluorescenceData, DateTime timestamp)
        {
            this.AcquisitionPointId = acquisitionPointId;
            this.FluorescenceData = fluorescenceData;
            this.Timestamp = timestamp;
        }

        /// <summary>
        /// Gets the id of the acquisition point.
        /// </summary>
        public string AcquisitionPointId { get; private set; }

        /// <summary>
        /// Gets the fluorescence values, one per tube.
        /// </summary>
        public double[] FluorescenceData { get; private set; }

        /// <summary>
        /// Gets the time of the acquisition.
        /// </summary>
        public DateTime Timestamp { get; private set; }
    }
}
