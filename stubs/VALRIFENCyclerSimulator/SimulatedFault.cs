// Stand-in for the cycler (a device): the faults the simulated cycler can put into its next answer.
namespace VALRIFENCyclerSimulator
{
    /// <summary>
    /// A fault of the line the simulated cycler puts into one answer.
    /// </summary>
    public enum SimulatedFault
    {
        /// <summary>
        /// Answers are sent as they are.
        /// </summary>
        None,

        /// <summary>
        /// The next fixed answer frame loses its end byte (0x53).
        /// </summary>
        CorruptFixedFrame,

        /// <summary>
        /// The next variable answer frame (acquisition readings) has a wrong checksum.
        /// </summary>
        CorruptChecksum
    }
}
