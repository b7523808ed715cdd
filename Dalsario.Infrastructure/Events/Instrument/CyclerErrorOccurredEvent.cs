namespace Dalsario.Infrastructure.Events.Instrument
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports an error of the cycler.
    /// </summary>
    public class CyclerErrorOccurredEvent : EventAggregatorEventBase<CyclerErrorOccurredEventArgs>
    {
    }
}
