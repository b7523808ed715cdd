namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that acquisitions were added to a step of the run profile.
    /// </summary>
    public class AcquisitionsAddedEvent : EventAggregatorEventBase<AcquisitionsAddedEventArguments>
    {
    }
}
