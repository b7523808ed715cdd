namespace Dalsario.Infrastructure.Events.Run
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports a gain the cycler found in the autogain step.
    /// </summary>
    public class AutogainChangedEvent : EventAggregatorEventBase<AutogainChangedEventArgs>
    {
    }
}
