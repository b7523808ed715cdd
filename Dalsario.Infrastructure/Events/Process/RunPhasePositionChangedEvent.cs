namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that a run phase was moved in the run profile editor.
    /// </summary>
    public class RunPhasePositionChangedEvent : EventAggregatorEventBase<RunPhasePositionChangedArguments>
    {
    }
}
