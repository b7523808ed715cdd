namespace Device.ApplicationInterface.Enums
{
    /// <summary>
    /// Kind of autogain that produced an <see cref="Events.AutogainChangedEventArgs"/>.
    /// </summary>
    public enum AutogainType
    {
        /// <summary>
        /// Autogain on the fluorescence of the cycling acquisitions.
        /// </summary>
        Flourescence = 0,

        /// <summary>
        /// Autogain on the fluorescence of a melt acquisition.
        /// </summary>
        Melt = 1,

        /// <summary>
        /// Autogain that keeps the best gain found over all readings.
        /// </summary>
        Best = 2,

        /// <summary>
        /// Autogain that is done on the first acquisition.
        /// </summary>
        FirstAcquisition = 3
    }
}
