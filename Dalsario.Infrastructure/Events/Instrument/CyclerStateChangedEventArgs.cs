namespace Dalsario.Infrastructure.Events.Instrument
{
    using Dalsario.Infrastructure.DataTypes;

    /// <summary>
    /// Payload of the <see cref="CyclerStateChangedEvent"/>: the state of the cycler.
    /// </summary>
    public class CyclerStateChangedEventArgs
    {
        /// <summary>
        /// Gets or sets the state of the cycler.
        /// </summary>
        public CyclerStates CyclerState { get; set; }
    }
}
