namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// What a plate position holds: the sample id, its upstream state, the liquid type and the
    /// volume in microlitres.
    /// </summary>
    public class PositionContent
    {
        /// <summary>
        /// Gets or sets the id of the content (the sample name).
        /// </summary>
        public string ContentId { get; set; }

        /// <summary>
        /// Gets or sets the state the upstream process left the sample in.
        /// </summary>
        public SampleState State { get; set; }

        /// <summary>
        /// Gets or sets the liquid type (e.g. "human", "hbv").
        /// </summary>
        public string LiquidType { get; set; }

        /// <summary>
        /// Gets or sets the volume in microlitres.
        /// </summary>
        public double Volume { get; set; }
    }
}
