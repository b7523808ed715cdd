namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// How a run ended.
    /// </summary>
    public enum RunFinishedType
    {
        /// <summary>
        /// The run executed all its steps.
        /// </summary>
        Completed = 0,

        /// <summary>
        /// The run was stopped before its end.
        /// </summary>
        Aborted,

        /// <summary>
        /// The run ended because of an error.
        /// </summary>
        Error
    }
}
