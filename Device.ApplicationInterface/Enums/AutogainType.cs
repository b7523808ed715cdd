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
        Melt = 1
    }
}
