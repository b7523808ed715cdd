namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that an experiment was opened.
    /// </summary>
    public class ExperimentOpenedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
