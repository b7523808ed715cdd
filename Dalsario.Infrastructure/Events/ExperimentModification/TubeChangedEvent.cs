namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that tubes of the experiment changed.
    /// </summary>
    public class TubeChangedEvent : EventAggregatorEventBase<ControllerIdArgument>
    {
    }
}
