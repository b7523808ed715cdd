namespace Device.VALRIFEN.Interfaces
{
    /// <summary>
    /// The states of the cycling engine; the engine reports them outwards as <see cref="Services.VALRIFENEngineState"/>.
    /// </summary>
    public enum EngineState
    {
        /// <summary>
        /// No connection given yet.
        /// </summary>
        None,

        /// <summary>
        /// Connected and idle.
        /// </summary>
        Ready,

        /// <summary>
        /// A run is going on.
        /// </summary>
        ExecutingRun,

        /// <summary>
        /// The last run ended in an error.
        /// </summary>
        Error
    }
}
