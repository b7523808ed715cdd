namespace Dalsario.Infrastructure.Events.Instrument
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports the new state of the cycler.
    /// </summary>
    public class CyclerStateChangedEvent : EventAggregatorEventBase<CyclerStateChangedEventArgs>
    {
    }
}
