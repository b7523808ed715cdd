namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that targets were added to or removed from the experiment.
    /// </summary>
    public class TargetCollectionChangedEvent : EventAggregatorEventBase<TargetCollectionChangedEventArgument>
    {
    }
}
