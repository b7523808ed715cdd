namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the custom channels changed.
    /// </summary>
    public class CustomChannelsChangedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
