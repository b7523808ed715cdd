namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// Optical channel of an acquisition: the source (emitter) and the detector it uses.
    /// </summary>
    public class Channel
    {
        /// <summary>
        /// Gets or sets the name of the channel.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the id of the detector.
        /// </summary>
        public int DetectorId { get; set; }

        /// <summary>
        /// Gets or sets the id of the source (emitter).
        /// </summary>
        public int EmitterId { get; set; }

        /// <summary>
        /// Determines whether another channel uses the same detector and source as this one.
        /// </summary>
        /// <param name="other">The other channel.</param>
        /// <returns>True if both ids are equal; false if they differ or <paramref name="other"/> is null.</returns>
        public bool HasSameDetectorAndEmitter(Channel other)
        {
            return other != null && this.DetectorId == other.DetectorId && this.EmitterId == other.EmitterId;
        }
    }
}
