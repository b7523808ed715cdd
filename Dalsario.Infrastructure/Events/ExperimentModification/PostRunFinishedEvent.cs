namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the experiment controller has processed the end of a run.
    /// </summary>
    public class PostRunFinishedEvent : EventAggregatorEventBase<ControllerIdArgument>
    {
    }
}
