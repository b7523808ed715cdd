namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the assignment of targets to tubes changed.
    /// </summary>
    public class TargetAssignmentChangedEvent : EventAggregatorEventBase<ControllerIdArgument>
    {
    }
}
