namespace Dalsario.Infrastructure.Events.Run
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports the gains the cycler used for the acquisitions.
    /// </summary>
    public class GainPerAcquisitionAcquiredEvent : EventAggregatorEventBase<GainPerAcquisitionAcquiredEventArgs>
    {
    }
}
