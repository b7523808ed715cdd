namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that an experiment is about to be closed.
    /// </summary>
    public class ExperimentClosingEvent : EventAggregatorEventBase<ExperimentClosingEventArguments>
    {
    }
}
