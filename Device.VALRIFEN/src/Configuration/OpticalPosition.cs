namespace Device.VALRIFEN.Configuration
{
    /// <summary>
    /// A source (emitter) or detector of an optics configuration: its id, as the run profile's channels
    /// name it, and the position the cycler moves to for it.
    /// </summary>
    public class OpticalPosition
    {
        /// <summary>
        /// Gets or sets the id of the source or detector.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the position of the source or detector in the cycler.
        /// </summary>
        public int Position { get; set; }
    }
}
