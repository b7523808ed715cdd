namespace Device.ApplicationInterface.Enums
{
    /// <summary>
    /// Result of one autogain reading, as reported by the driver's autogain steps in an
    /// <see cref="Events.AutogainChangedEventArgs"/>.
    /// </summary>
    /// <remarks>
    /// The cycling and the melt autogain step name their results differently; the names that mean the
    /// same outcome share one value, so the application layer sees four outcomes: no result, gain
    /// raised, gain lowered and gain settled.
    /// </remarks>
    public enum AutogainStatus
    {
        /// <summary>
        /// No result: the reading led to no decision.
        /// </summary>
        None = 0,

        /// <summary>
        /// The reading was below the wanted fluorescence, so the gain goes up for the next reading.
        /// </summary>
        UpToGain = 1,

        /// <summary>
        /// The reading was above the wanted fluorescence, so the gain goes down for the next reading.
        /// </summary>
        DownToGain = 2,

        /// <summary>
        /// The gain has been found; it does not change any more.
        /// </summary>
        NoChange = 3,

        /// <summary>
        /// Cycling autogain: the reading was below the minimum fluorescence (gain goes up).
        /// </summary>
        LowReading = UpToGain,

        /// <summary>
        /// Cycling autogain: the reading was above the maximum fluorescence (gain goes down).
        /// </summary>
        HighReading = DownToGain,

        /// <summary>
        /// Cycling autogain: the gain has been found.
        /// </summary>
        Succeeded = NoChange,

        /// <summary>
        /// Melt autogain: the reading stayed below the maximum fluorescence, so a higher gain is tried.
        /// </summary>
        Success = UpToGain,

        /// <summary>
        /// Melt autogain: the reading reached the maximum fluorescence, so a lower gain is tried.
        /// </summary>
        Fail = DownToGain,

        /// <summary>
        /// Melt autogain: the search has ended on the gain with the highest reading below the maximum.
        /// </summary>
        UsingInternalReadingGain = NoChange
    }
}
