namespace Dalsario.Infrastructure.Events.Run
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports the temperatures the cycler measured.
    /// </summary>
    public class TemperatureInfoChangedEvent : EventAggregatorEventBase<TemperatureInfoChangedEventArgs>
    {
    }
}
