namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that an experiment was closed.
    /// </summary>
    public class ExperimentClosedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
