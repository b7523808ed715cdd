namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that acquisitions of the run profile were added, removed or replaced.
    /// </summary>
    public class AcquisitionsChangedEvent : EventAggregatorEventBase<AcquisitionsChangedEventArgument>
    {
    }
}
