namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the run of the current experiment finished.
    /// </summary>
    public class CurrentExperimentRunFinishedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
