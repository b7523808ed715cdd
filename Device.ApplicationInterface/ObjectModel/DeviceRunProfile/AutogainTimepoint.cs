namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// When the autogain of a run is done.
    /// </summary>
    public enum AutogainTimepoint
    {
        /// <summary>
        /// Before the run, in a hold at the autogain temperature.
        /// </summary>
        PriorToRun = 0,

        /// <summary>
        /// In the first cycling step that has acquisitions.
        /// </summary>
        FirstCyclingStep = 1,

        /// <summary>
        /// The autogain is done at the start, i.e. <see cref="PriorToRun"/>.
        /// </summary>
        start = PriorToRun,

        /// <summary>
        /// The autogain is not done at the start but in the run, i.e. <see cref="FirstCyclingStep"/>.
        /// </summary>
        end = FirstCyclingStep
    }
}
