namespace Dalsario.Infrastructure.Events.Run
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports fluorescence data the cycler acquired.
    /// </summary>
    public class FluorescenceDataAcquiredEvent : EventAggregatorEventBase<FluorescenceDataAcquiredEventArgs>
    {
    }
}
