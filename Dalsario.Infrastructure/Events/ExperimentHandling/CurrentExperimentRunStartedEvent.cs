namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the run of the current experiment started.
    /// </summary>
    public class CurrentExperimentRunStartedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
