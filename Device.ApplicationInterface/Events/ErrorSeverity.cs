namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Severity of an error reported by the device controller, or the recovery from it.
    /// </summary>
    public enum ErrorSeverity
    {
        /// <summary>
        /// The device controller tries to recover from the error.
        /// </summary>
        InRecovery = 0,

        /// <summary>
        /// The device controller has recovered from the error.
        /// </summary>
        Recovered,

        /// <summary>
        /// The error is not recoverable, but the cycler stays usable.
        /// </summary>
        UnrecoverableCyclerUsable,

        /// <summary>
        /// The error is not recoverable and the cycler cannot be used any more.
        /// </summary>
        UnrecoverableCyclerNotUsable,

        /// <summary>
        /// The error is not recoverable because the cycler was disconnected.
        /// </summary>
        UnrecoverableCyclerDisconnected,

        /// <summary>
        /// The error ends the current run; the cycler stays usable (the program reports it as
        /// <see cref="UnrecoverableCyclerUsable"/>).
        /// </summary>
        RunFatal = UnrecoverableCyclerUsable
    }
}
