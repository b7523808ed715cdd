namespace Dalsario.Infrastructure.Events.Instrument
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the registered cyclers changed.
    /// </summary>
    public class CyclerRegistrationChangedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
